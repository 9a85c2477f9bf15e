namespace ns0
{
	/// <summary>
	/// The shape of a table definition, which picks the window that edits it: const_19 a table
	/// chosen by one selector (ns30.Form16), const_20 one chosen by two (ns10.Form17), every
	/// other kind the general table window (Form15), which treats const_4 and const_5 apart.
	/// </summary>
	internal enum ItemFormKind
	{
		const_4 = 4,
		const_5 = 5,
		const_19 = 19,
		const_20 = 20
	}
}
