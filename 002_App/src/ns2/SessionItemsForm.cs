/*
 * Hosts item controls in a panel for one project, keeping the current target model and edit mode.
 * The first rebuild waits until the form is shown. LoadModel and ClearModel each replace the
 * target, set a fixed mode, clear the existing rows and rebuild. ApplyMode instead leaves the rows
 * in place and pushes a mode to them.
 */
using ns15;
using App.Archives;
using ns2;
using App.Validation;
using ns26;
using ns49;
using ns60;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ns2
{
	internal sealed partial class SessionItemsForm : Form, IDeviceSession
	{
		private readonly ProjectModel project;

		private ProjectModel target;

		private EditMode mode;

		private IContainer components;

		internal Panel panel;

		public SessionItemsForm(ProjectModel projectModel, EditMode initialMode, ProjectModel initialTarget)
		{
			if (projectModel == null)
			{
				throw new ArgumentNullException();
			}
			project = projectModel;
			mode = initialMode;
			target = initialTarget;
			EditorUtilities.InitializeFavoritesForm(this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			RebuildItems();
		}

		public void LoadModel(ProjectModel newTarget)
		{
			target = newTarget;
			// Loading a model always resets the mode to const_1, whatever was passed to the
			// constructor.
			mode = EditMode.const_1;
			EditorUtilities.ClearFavoriteRows(this);
			RebuildItems();
		}

		public void ApplyMode(EditMode editMode)
		{
			// Only children that are ItemControls receive the mode; other panel controls are
			// skipped. The form's own mode field is left as it is.
			foreach (object control in panel.Controls)
			{
				if (control is ItemControl)
				{
					(control as ItemControl).ChangeMode(editMode);
				}
			}
		}

		public void ClearModel()
		{
			// With target null and mode const_0, the rebuild runs without a model.
			target = null;
			mode = EditMode.const_0;
			EditorUtilities.ClearFavoriteRows(this);
			RebuildItems();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
