/*
 * Base control for one holding shown against a data model, with an optional base model for
 * comparison. The public constructor chains to the parameterless one, which builds the UI and
 * hooks mouse enter and leave. Only after that are the item, models, mode and relevance flag set.
 * Mouse events go to EditorUtilities, and the OnHover methods set the hover flag and repaint.
 * Subclasses can override the selectable, active and matching-status hooks and ChangeMode.
 */
using ns15;
using ns2;
using ns49;
using ns60;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ns26
{
	internal class ItemControl : UserControl
	{
		/// <summary>
		/// Pens and colours are static, so every instance shares one set of drawing objects.
		/// </summary>
		private static readonly Pen selectedPen = new Pen(Color.DeepPink, 1.5f);

		private static readonly Pen bluePen = new Pen(Color.FromArgb(106, 112, 183), 1.5f);

		private static readonly Pen blueHoverPen = new Pen(Color.FromArgb(86, 92, 163), 1.5f);

		private static readonly Color blueStartColor = Color.FromArgb(174, 184, 240);

		private static readonly Color blueEndColor = Color.FromArgb(211, 220, 255);

		private static readonly Pen redPen = new Pen(Color.FromArgb(189, 115, 114), 1.5f);

		private static readonly Pen redHoverPen = new Pen(Color.FromArgb(209, 135, 134), 1.5f);

		private static readonly Color redStartColor = Color.FromArgb(255, 193, 197);

		private static readonly Color redEndColor = Color.FromArgb(255, 211, 216);

		private static readonly Pen greenPen = new Pen(Color.FromArgb(106, 183, 126), 1.5f);

		private static readonly Color greenStartColor = Color.FromArgb(174, 240, 186);

		private static readonly Color greenEndColor = Color.FromArgb(211, 255, 217);

		private static readonly Pen grayPen = new Pen(Color.FromArgb(144, 144, 144), 1.5f);

		private static readonly Color grayStartColor = Color.FromArgb(207, 207, 207);

		private static readonly Color grayEndColor = Color.FromArgb(233, 233, 233);

		private static readonly Pen blackPen = new Pen(Color.Black, 2f);

		/// <summary>
		/// Four gradient stops spread across 0 to 1, with the middle two close together around the
		/// centre.
		/// </summary>
		private static readonly float[] gradientPositions = new float[4]
		{
			0f,
			0.4f,
			0.6f,
			1f
		};

		/// <summary>
		/// Optional callback that receives this control's item and model; it stays null until
		/// SetAction is called.
		/// </summary>
		private Action<Holding, DataModel> action;

		protected internal readonly Holding item;

		protected internal readonly DataModel context;

		protected readonly DataModel baseContext;

		protected internal EditMode mode;

		private bool hovered;

		/// <summary>
		/// Fixed at construction, so adding the item to the base model later does not change it.
		/// </summary>
		protected internal readonly bool isRelevant;

		private IContainer components;

		protected internal Action<Holding, DataModel> GetAction()
		{
			return action;
		}

		public void SetAction(Action<Holding, DataModel> newAction)
		{
			action = newAction;
		}

		protected ItemControl()
		{
			EditorUtilities.InitializeItemControlBase(this);
			MouseEnter += ItemControl_MouseEnter;
			MouseLeave += ItemControl_MouseLeave;
		}

		public ItemControl(Holding holding, DataModel model, EditMode editMode, DataModel baseModel)
			: this()
		{
			bool flag;
			// The base model may be null, but the holding and the model may not.
			if (holding == null || model == null)
			{
				throw new ArgumentNullException();
			}
			item = holding;
			context = model;
			baseContext = baseModel;
			mode = editMode;
			// A null base model gives false without any lookup. Otherwise the result is true only
			// if the base model holds an item with the same id.
			flag = (baseContext != null && EditorUtilities.HasItem(baseContext, holding.id));
			isRelevant = flag;
		}

		protected bool IsHovered()
		{
			return hovered;
		}

		private void SetHovered(bool value)
		{
			hovered = value;
		}

		protected internal virtual void OnHoverEnter()
		{
			SetHovered(true);
			// Refresh repaints at once, so the drawing reflects the new hover flag.
			Refresh();
		}

		protected internal virtual void OnHoverLeave()
		{
			SetHovered(false);
			Refresh();
		}

		protected virtual bool IsSelectable()
		{
			return false;
		}

		protected virtual bool HasMatchingStatus()
		{
			// By default an item counts as matching. GridItemControl narrows this to an equal row
			// state in both models.
			return true;
		}

		protected virtual bool IsActive()
		{
			return false;
		}

		public virtual void ChangeMode(EditMode editMode)
		{
			// Only the field is updated here; subclasses that display mode-dependent content
			// refresh it after calling this.
			mode = editMode;
		}

		private void ItemControl_MouseEnter(object sender, EventArgs e)
		{
			EditorUtilities.BeginHover(this);
		}

		private void ItemControl_MouseLeave(object sender, EventArgs e)
		{
			EditorUtilities.EndHover(this);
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
