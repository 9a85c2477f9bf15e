/*
 * Builds an information grid for one vehicle, with a label/value block in columns 0 and 1 and a
 * calibration block in columns 2 to 4. The constructor picks a protocol object from the vehicle's
 * item kind and reads a dictionary of identifiers from it. For VIN, serial and operating system it
 * prefers the value read from the module over the one stored on the vehicle. All of the work
 * happens once, in the constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using App.Archives;
using ns60;
using ns15;
using ns16;
using ns21;
using ns27;
using ns37;
using Options;

namespace ns20
{
    internal sealed class Control1 : UserControl
    {
        public Control1(Device vehicle, DiagnosticSession session)
        {
            this.Vehicle = vehicle;
            this.Session = session;
            EditorUtilities.InitializeVehicleInfoPanel(this);
            // Nine rows are added up front so the fixed slots used below (rows 0 to 5) can be
            // written by index; the calibration loop adds rows only when its records run past
            // them.
            this.InfoGrid.Rows.Add(9);
            EcuProtocol protocol = EcuProtocolFactory.Create(vehicle.GetItemKind());
            this.InfoGrid[0, 0].Value = "Hardware";
            this.InfoGrid[1, 0].Value = protocol.GetName() + ", " + protocol.GetDescription();
            // The type of each value depends on its key: the operating system entry is cast to
            // string and the calibration entry to IList<CvnRecord> below, so those keys must hold
            // those types.
            Dictionary<InfoKey, object> info = protocol.method_24().ReadIdentifiers(vehicle.ilist_0);
            // Each identity row follows the same rule: a value read from the module wins, then the
            // vehicle's stored value if it is not empty, otherwise the row stays blank.
            if(info.ContainsKey(InfoKey.flag_1))
            {
                this.InfoGrid[0, 1].Value = "VIN";
                this.InfoGrid[1, 1].Value = info[InfoKey.flag_1];
            }
            else if(!string.IsNullOrEmpty(vehicle.GetVin()))
            {
                this.InfoGrid[0, 1].Value = "VIN";
                this.InfoGrid[1, 1].Value = vehicle.GetVin();
            }
            if(info.ContainsKey(InfoKey.flag_2))
            {
                this.InfoGrid[0, 2].Value = "Serial";
                this.InfoGrid[1, 2].Value = info[InfoKey.flag_2];
            }
            else if(!string.IsNullOrEmpty(vehicle.GetSerial()))
            {
                this.InfoGrid[0, 2].Value = "Serial";
                this.InfoGrid[1, 2].Value = vehicle.GetSerial();
            }
            if(info.ContainsKey(InfoKey.flag_5))
            {
                this.InfoGrid[0, 3].Value = "Operating System";
                this.InfoGrid[1, 3].Value = info[InfoKey.flag_5];
                // Only a known operating system gets the display text and the row 4 title; for an
                // unknown one, row 3 shows just the raw value and row 4 stays empty.
                if(LookupTable.IsKnown((string)info[InfoKey.flag_5]))
                {
                    this.InfoGrid[1, 3].Value = LookupTable.GetDisplayText((string)info[InfoKey.flag_5]) + " -> " + info[InfoKey.flag_5];
                    var osIndex = EditorUtilities.GetOperatingSystemItemId((string)info[InfoKey.flag_5]);
                    this.InfoGrid[1, 4].Value = EditorUtilities.FindItem(osIndex).title;
                    if(EditorUtilities.IsKnownOperatingSystem((string)info[InfoKey.flag_5]))
                    {
                        var cell = this.InfoGrid[1, 4];
                        cell.Value += " (RTT)";
                    }
                }
            }
            else if(!string.IsNullOrEmpty(vehicle.GetOperatingSystem()))
            {
                this.InfoGrid[0, 3].Value = "Operating System";
                this.InfoGrid[1, 3].Value = vehicle.GetOperatingSystem();
            }
            if(info.ContainsKey(InfoKey.flag_4))
            {
                this.InfoGrid[0, 5].Value = "Security Key";
                EditorUtilities.ShowSecurityKey(this);
            }
            if(info.ContainsKey(InfoKey.flag_6))
            {
                this.InfoGrid[3, 0].Value = "ID";
                this.InfoGrid[4, 0].Value = "CVN";
                var records = (IList<CvnRecord>)info[InfoKey.flag_6];
                for(var i = 0; i < records.Count; i++)
                {
                    // Record i goes to row i + 1 because row 0 holds the ID and CVN headers; with
                    // 9 rows, record i = 8 needs row 9, so Count 9 <= 9 adds one row.
                    if(this.InfoGrid.Rows.Count <= i + 1)
                    {
                        this.InfoGrid.Rows.Add();
                    }
                    this.InfoGrid[2, i + 1].Value = records[i].GetModule();
                    this.InfoGrid[3, i + 1].Value = records[i].GetCalibrationId();
                    // A zero CVN leaves the cell blank; other values print as upper-case hex with
                    // four digits up to 65535 and eight above it, e.g. 0x1A2B gives 1A2B and 70000
                    // gives 00011170.
                    if(records[i].GetCvn() != 0)
                    {
                        this.InfoGrid[4, i + 1].Value = records[i].GetCvn().ToString(records[i].GetCvn() > 65535 ? "X8" : "X4");
                    }
                }
            }
            foreach(DataGridViewRow row in this.InfoGrid.Rows)
            {
                row.Height = 18;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal readonly Device Vehicle;

        internal readonly DiagnosticSession Session;

        private System.ComponentModel.IContainer components;

        internal DataGridView InfoGrid;

        internal DataGridViewTextBoxColumn LabelColumn;

        internal DataGridViewTextBoxColumn ValueColumn;

        internal DataGridViewTextBoxColumn IdColumn;

        internal DataGridViewTextBoxColumn CvnColumn;

        internal DataGridViewTextBoxColumn CalIdColumn;
    }
}
