/*
 * Groups a pager's settings: a visibility option plus eight button setting objects (first page,
 * previous range, previous page, page numbers, page jump, next page, next range, last page). Each
 * button object is created on first read. It shares this object's owner control and change
 * callback, and its ID is this ID with the property name appended. The button classes mostly
 * differ only in their default caption. The jump button alone defaults to hidden, and the page
 * number group adds a button type and a page jump switch.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace AlraLios.Enterprise.WebControls
{
	#region Public PagerProps class

	/// <summary>
	/// Visibility is kept in ViewState, while the button groups are held in fields and built lazily
	/// by their getters.
	/// </summary>
	public sealed class PagerProps: ItemStyle
	{
		// Constant Fields
		const PagerVisibilityOption DEFAULT_VISIBILITY = PagerVisibilityOption.None;


		// Member Data
		FirstPageButtonProps _firstPageButtonProps = null;
		/// <summary>
		/// Like the first page field above, each of these stays null until its property is first
		/// read, so an untouched pager creates no button objects.
		/// </summary>
		PreviousRangeButtonProps _prevRangeButtonProps = null;
		PreviousPageButtonProps _prevPageButtonProps = null;
		PageNumberButtonProps _pageNumberButtonProps = null;
		JumpPageButtonProps _jumpPageButtonProps = null;
		NextPageButtonProps _nextPageButtonProps = null;
		NextRangeButtonProps _nextRangeButtonProps = null;
		LastPageButtonProps _lastPageButtonProps = null;

		
		// Public Properties

#pragma warning disable 1591
		[
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_POSITION"),
		DefaultValue(PagerVisibilityOption.None),
		NotifyParentProperty(true)
		]
		public PagerVisibilityOption Visibility
		{
			// A missing entry yields None. With ID "Pager", the key read is "Pager.Visibility".
			get { object val = ViewState[ID + ".Visibility"];  return (val != null)? (PagerVisibilityOption)val: DEFAULT_VISIBILITY; }
			set
			{
				// Assigning the current value returns here, so nothing is written to ViewState and
				// no change notification is raised.
				if (Visibility == value)
					return;

				ViewState[ID + ".Visibility"] = value;
				// Notify runs only after the ViewState write, so a handler that reads Visibility
				// sees the new value.
				Notify(NotifyType.Change, this, "Visibility");
			}
		}

		/// <summary>
		/// Content serialization makes the designer persist the sub-object's own properties. Since
		/// there is no setter, callers can change only its members, not replace the object.
		/// </summary>
		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_FIRST_PAGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public FirstPageButtonProps FirstPageButton
		{
			get
			{
				// Created on first access with ID "<this ID>.FirstPageButton". With pager ID
				// "Pager" that is "Pager.FirstPageButton", which keeps it distinct from the other
				// button groups.
				if (_firstPageButtonProps == null)
					_firstPageButtonProps = new FirstPageButtonProps(OwnerControl, ID + ".FirstPageButton", Notify);

				return _firstPageButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_PREV_RANGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public PreviousRangeButtonProps PreviousRangeButton
		{
			get
			{
				if (_prevRangeButtonProps == null)
					_prevRangeButtonProps = new PreviousRangeButtonProps(OwnerControl, ID + ".PreviousRangeButton", Notify);

				return _prevRangeButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_PREV_PAGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public PreviousPageButtonProps PreviousPageButton
		{
			get
			{
				if (_prevPageButtonProps == null)
					_prevPageButtonProps = new PreviousPageButtonProps(OwnerControl, ID + ".PreviousPageButton", Notify);

				return _prevPageButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_PAGE_NUM_BUTTONS"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public PageNumberButtonProps PageButtons
		{
			get
			{
				// The composed ID "<ID>.PageButtons" prefixes this group's ViewState keys. With
				// pager ID "Pager", its Type is read from "Pager.PageButtons.Type".
				if (_pageNumberButtonProps == null)
					_pageNumberButtonProps = new PageNumberButtonProps(OwnerControl, ID + ".PageButtons", Notify);

				return _pageNumberButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_JUMP_PAGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public JumpPageButtonProps JumpPageButton
		{
			get
			{
				// Built the same way as the other buttons, but its own default keeps it hidden
				// until Visible is set to true.
				if (_jumpPageButtonProps == null)
					_jumpPageButtonProps = new JumpPageButtonProps(OwnerControl, ID + ".JumpPageButton", Notify);

				return _jumpPageButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_NEXT_PAGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public NextPageButtonProps NextPageButton
		{
			get
			{
				if (_nextPageButtonProps == null)
					_nextPageButtonProps = new NextPageButtonProps(OwnerControl, ID + ".NextPageButton", Notify);

				return _nextPageButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_NEXT_RANGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public NextRangeButtonProps NextRangeButton
		{
			get
			{
				if (_nextRangeButtonProps == null)
					_nextRangeButtonProps = new NextRangeButtonProps(OwnerControl, ID + ".NextRangeButton", Notify);

				return _nextRangeButtonProps;
			}
		}


		[
		NotifyParentProperty(true),
		LocalizedDescriptionAttribute("IDS_PROP_PAGER_LAST_PAGE_BUTTON"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.Attribute)
		]
		public LastPageButtonProps LastPageButton
		{
			get
			{
				if (_lastPageButtonProps == null)
					_lastPageButtonProps = new LastPageButtonProps(OwnerControl, ID + ".LastPageButton", Notify);

				return _lastPageButtonProps;
			}
		}
		#pragma warning restore 1591


		// Construction
		#pragma warning disable 1591
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PagerProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}
	#endregion



	#region Public button props classes
	/// <summary>
	/// Each button class here overrides Text only to attach a DefaultValue attribute, and both
	/// accessors pass straight to the base. The constant in that attribute is the same one
	/// DefaultText returns, and the two must stay equal so the designer's default matches the one
	/// the class reports.
	/// </summary>
	public sealed class FirstPageButtonProps: VisibleButtonProps
	{
		const string DEFAULT_FIRST_PAGE_TEXT = "|<";


		[DefaultValue(DEFAULT_FIRST_PAGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_FIRST_PAGE_TEXT; } }

		/// <summary>
		/// Forwards to the base. The pager passes its owner control, a composed ID and its own
		/// change callback.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FirstPageButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	/// <summary>
	/// Same pattern as FirstPageButtonProps, with its own caption constant.
	/// </summary>
	public sealed class PreviousRangeButtonProps: VisibleButtonProps
	{
		const string DEFAULT_PREV_RANGE_TEXT = "<<";


		[DefaultValue(DEFAULT_PREV_RANGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_PREV_RANGE_TEXT; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public PreviousRangeButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	public sealed class PreviousPageButtonProps: VisibleButtonProps
	{
		const string DEFAULT_PREV_PAGE_TEXT = "<";


		[DefaultValue(DEFAULT_PREV_PAGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		// default text.
		#pragma warning disable 1591
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_PREV_PAGE_TEXT; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public PreviousPageButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}



	/// <summary>
	/// Derives from Subproperties rather than VisibleButtonProps, so it has no Text or Visible to
	/// override. It stores a page number button type and a page jump switch in ViewState.
	/// </summary>
	public sealed class PageNumberButtonProps: Subproperties
	{
		// Constant Fields
		const PageNumberButtonType DEFAULT_BUTTON_TYPE = PageNumberButtonType.Button;
		const bool DEFAULT_ENABLE_PAGE_JUMP = true;


		// Public Properties

		[
		LocalizedDescriptionAttribute("IDS_PROP_BUTTONTYPE"),
		DefaultValue(PageNumberButtonType.Button),
		NotifyParentProperty(true)
		]
		public PageNumberButtonType Type
		{
			// An absent key means Button. The key is this object's ID plus ".Type".
			get { object val = ViewState[ID + ".Type"];  return (val != null)? (PageNumberButtonType)val: DEFAULT_BUTTON_TYPE; }
			set
			{
				// Equal assignments return before writing or notifying.
				if (Type == value)
					return;

				ViewState[ID + ".Type"] = value;
				Notify(NotifyType.Change, this, "Type");
			}
		}


		#pragma warning disable 1591
		[
		NotifyParentProperty(true),
		DefaultValue(DEFAULT_ENABLE_PAGE_JUMP),
		LocalizedDescriptionAttribute("IDS_PROP_ENABLE_PAGE_JUMP")
		]
		public bool EnablePageJump
		{
			// Defaults to true when never set. The early return in the setter stops repeated
			// assignments of the same value from raising change notifications.
			get { object val = ViewState[ID + ".EnablePageJump"];  return (val != null)? (bool)val: DEFAULT_ENABLE_PAGE_JUMP; }
			set
			{
				if (EnablePageJump == value)
					return;

				ViewState[ID + ".EnablePageJump"] = value;
				Notify(NotifyType.Change, this, "EnablePageJump");
			}
		}


		// Construction and Initialization
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PageNumberButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	/// <summary>
	/// The only button group that defaults to hidden, because DEFAULT_VISIBLE is false here.
	/// </summary>
	public sealed class JumpPageButtonProps: VisibleButtonProps
	{
		const string DEFAULT_JUMP_PAGE_TEXT = "><";
		const bool DEFAULT_VISIBLE = false;


		[DefaultValue(DEFAULT_JUMP_PAGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_JUMP_PAGE_TEXT; } }
		#pragma warning restore 1591

		/// <summary>
		/// Overridden only to attach DefaultValue(false). Both accessors pass through to the base.
		/// </summary>
		[DefaultValue(DEFAULT_VISIBLE)]
		public override bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#pragma warning disable 1591
		/// <summary>
		/// Reports false as this button's default visibility, which must agree with the
		/// DefaultValue attribute on Visible. It is hidden from the designer and the property
		/// browser.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		protected override bool DefaultVisible { get { return DEFAULT_VISIBLE; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public JumpPageButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	/// <summary>
	/// Same pattern as the other caption-only button classes.
	/// </summary>
	public sealed class NextPageButtonProps: VisibleButtonProps
	{
		const string DEFAULT_NEXT_PAGE_TEXT = ">";


		[DefaultValue(DEFAULT_NEXT_PAGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_NEXT_PAGE_TEXT; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public NextPageButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	/// <summary>
	/// Same pattern, with the next range caption as its default.
	/// </summary>
	public sealed class NextRangeButtonProps: VisibleButtonProps
	{
		const string DEFAULT_NEXT_RANGE_TEXT = ">>";


		[DefaultValue(DEFAULT_NEXT_RANGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_NEXT_RANGE_TEXT; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public NextRangeButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}


	/// <summary>
	/// Same pattern, with the last page caption as its default.
	/// </summary>
	public sealed class LastPageButtonProps: VisibleButtonProps
	{
		const string DEFAULT_LAST_PAGE_TEXT = ">|";


		[DefaultValue(DEFAULT_LAST_PAGE_TEXT)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#pragma warning disable 1591
		// default text.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override string DefaultText { get { return DEFAULT_LAST_PAGE_TEXT; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public LastPageButtonProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
		#pragma warning restore 1591
	}
	#endregion
}
