/// <summary>Negative response codes returned by a control module to a diagnostic request.</summary>
internal enum NegativeResponseCode : byte
{
    /// <summary>
    /// Each name starts with the byte in hex, and its value is the same byte in decimal: x10 is 16
    /// and x78 is 120. Keep the two in step when adding a code.
    /// </summary>
    x00_Positive_Response = 0,

    x10_General_Reject = 16,
    x11_Service_Not_Supported = 17,
    x12_Sub_Function_Not_Supported = 18,

    x21_Busy_Repeat_Request = 33,
    x22_Conditions_Not_Correct_or_Request_Sequence_Error = 34,
    x23_Routine_Not_Complete = 35,

    /// <summary>
    /// Bytes between the listed values, such as 50, have no member. Casting such a byte to this
    /// enum still works, and ToString then returns the number.
    /// </summary>
    x31_Request_Out_of_Range = 49,
    x33_Security_Access_Denied = 51,
    x35_Invalid_Key = 53,
    x36_Exceed_Number_of_Attempts = 54,
    x37_Required_Time_Delay_Not_Expired = 55,

    x40_Download_Not_Accepted = 64,
    x41_Improper_Download_Type = 65,
    x42_Cant_Download_to_Specified_Address = 66,
    x43_Cant_Download_Number_of_Bytes_Requested = 67,

    x50_Upload_not_Accepted = 80,
    x51_Improper_Upload_Type = 81,
    x52_Cant_Upload_from_Specified_Address = 82,
    x53_Cant_Upload_Number_of_Bytes_Requested = 83,

    x71_Transfer_Suspended = 113,
    x72_Transfer_Aborted = 114,
    x74_Illegal_Address_in_Block_Transfer = 116,
    x75_Illegal_Byte_Count_in_Block_Transfer = 117,
    x76_Illegal_Block_Transfer_Type = 118,
    x77_Block_Transfer_Data_Checksum_Error = 119,
    x78_Request_Correctly_Received_Response_Pending = 120,
    x79_Incorrect_Byte_Count_During_Block_Transfer = 121,
}
