using System.Windows.Forms;
using ns3;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the main window's way into the category
	/// pages (kept apart while MainForm waits on its screens).
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// Shows the page in the category pages window, opening it (where it last stood) when
		/// it isn't open; the page's toolbar button is the one checked.
		/// </summary>
		internal static void smethod_2524(App.Contracts.HoldingDetail page, ns0.MainForm form)
		{
			smethod_1516(form, page, page);
			foreach (ToolStripButton button in new ToolStripButton[] { form.ToolbarButton0, form.ToolbarButton1, form.ToolbarButton2, form.ToolbarButton3, form.ToolbarButton4, form.ToolbarButton5, form.ToolbarButton6, form.ToolbarButton7 })
			{
				button.Checked = button.Text == page.Name;
			}
		}

		/// <summary>
		/// Shows the page in the category pages window with the category's section brought into
		/// view (ShowItem's way to an item that isn't a table).
		/// </summary>
		internal static void smethod_1516(ns0.MainForm form, App.Contracts.HoldingDetail page, App.Contracts.HoldingDetail detail)
		{
			App.Annotations.Form21 pages = null;
			foreach (Form child in form.MdiChildren)
			{
				if (child is App.Annotations.Form21)
				{
					pages = (App.Annotations.Form21)child;
					break;
				}
			}
			if (pages == null)
			{
				DisplaySettings.DisplayMode mode = smethod_14(smethod_2725());
				if (mode > DisplaySettings.DisplayMode.const_2)
				{
					mode = DisplaySettings.DisplayMode.const_2;
				}
				pages = new App.Annotations.Form21(form.currentTune, mode, smethod_1926(form), form.comparisonTune);
				pages.MdiParent = form;
				DisplaySettings.WindowBounds bounds = smethod_921("parameterGroup", smethod_2725());
				if (!bounds.size_0.IsEmpty)
				{
					pages.StartPosition = FormStartPosition.Manual;
					pages.Location = bounds.point_0;
					pages.Size = bounds.size_0;
				}
				ns0.MainForm.ParameterGroupsClosing closing = new ns0.MainForm.ParameterGroupsClosing();
				closing.parameterGroupsForm = pages;
				closing.mainForm = form;
				pages.FormClosing += closing.OnParameterGroupsClosing;
				pages.Show();
			}
			smethod_1490(pages.itemBrowser);
			smethod_2853(page, pages.itemBrowser, detail);
			pages.Text = page.Name;
			pages.Activate();
		}
	}
}
