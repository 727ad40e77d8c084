/*
 * Design-time support for the grid and path web controls, plus property-grid editors that pick
 * field names, item types and columns. The grid designer shadows the image setting and replaces
 * the column property so that property-grid edits pass through the designer. The columns are then
 * written out by hand as inner markup. The column editor dialog can be opened two ways, from a
 * designer verb or from the property-grid editor, and both hand back a columns object that
 * replaces the current one. The name-mapping editors differ only in their candidate list and in
 * which list of the edited object holds the chosen names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Design;
using AlraLios.Enterprise.WebControls.Utils;
using System.Drawing.Design;

namespace AlraLios.Enterprise.WebControls.Design
{
	internal class ItemsGridDesigner : ItemSourceConsumerDesigner
	{
		private ItemsGrid ItemsGrid { get { return Component as ItemsGrid; } }

		#region Verbs

		/// <summary>
		/// A new collection is built on every read, holding one verb whose label comes from
		/// resources and which opens the column editor.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerb[] verbs = 
					{
						new DesignerVerb(ResourceManager.GetString("IDS_EDIT_COLUMN"), new EventHandler(OnEditColumns)),
					};
				return new DesignerVerbCollection(verbs);
			}
		}

		#endregion

		#region Properties

		public Image ShowImages
		{
			get { return (Image)ShadowProperties["ShowImages"]; }
			// A nonzero value first registers the HTTP handler in the project's web.config. The
			// value is then stored in the shadow store and pushed onto the live control, so the
			// designer and the control stay in step.
			set
			{
				if (value != 0)
				{
					string webConfigPath = InternalUtils.GetWebConfigPath((EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem)));
					InternalUtils.UpdateHttpHandlerInWebConfig(webConfigPath, true);
				}

				ShadowProperties["ShowImages"] = value;
				ItemsGrid.ShowImages = value;
			}
		}
		
		public ItemsGridColumns Columns
		{
			// There is no shadow copy here: reads and writes go straight to the control's column
			// info.
			get { return ItemsGrid.ColumnsInfo;}
			set { ItemsGrid.ColumnsInfo = value; }
		}
		
		#endregion

		#region Constructor
		public ItemsGridDesigner()
		{
		}
		#endregion

		#region Overridden Methods

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties (properties);
			
			// Rebinding the existing descriptor to the designer type sends property-grid edits
			// through the designer's ShowImages setter instead of the control's.
			properties["ShowImages"] = TypeDescriptor.CreateProperty(typeof(ItemsGridDesigner),
				(PropertyDescriptor)properties["ShowImages"], new Attribute[0]);
			
			IDictionary localProperties = properties;
			// Hidden serialization keeps the standard serializer from writing Columns, because
			// GetPersistInnerHtml writes them itself. The plain TypeConverter stops the grid from
			// expanding the value, and non-mergable keeps it off multi-selection views.
			localProperties["Columns"] = TypeDescriptor.CreateProperty(
				typeof(ItemsGridDesigner),
				"Columns",
				typeof(ItemsGridColumns),
				new Attribute[] {
									new LocalizedCategoryAttribute("IDS_CATEGORY_ENTERPRISE"),
									new LocalizedDescriptionAttribute("IDS_PROP_ITEMSGRID_COLUMNS"),
									new DefaultValueAttribute(null),
									new TypeConverterAttribute(typeof(TypeConverter)),
									new EditorAttribute(typeof(ItemsGridColumnsTypeEditor), typeof(UITypeEditor)),
									new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden),
									new MergablePropertyAttribute(false)
								}
				);
		}

		public override string GetDesignTimeHtml()
		{
			// With no columns the surface shows a resource prompt instead of rendering an empty
			// grid.
			if (ItemsGrid.Columns.Count <= 0)
				return CreatePlaceHolderDesignTimeHtml(ResourceManager.GetString("IDS_SELECT_COLUMNS"));
			return base.GetDesignTimeHtml ();
		}

		public override string  GetPersistInnerHtml()
		{
			// An empty string means the control has no inner content at all, not even an empty
			// Columns element.
			if (ItemsGrid.Columns.Count <= 0)
				return String.Empty;

			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);

			// Output looks like <Columns><TextColumn Field="SI_NAME" /></Columns>. A column that
			// is neither a text nor an image column is skipped.
			tw.WriteFullBeginTag("Columns");
			foreach (ItemsGridColumn col in ItemsGrid.Columns)
			{
				if (col is ItemsGridTextColumn)
					persistTextColumn(tw, (ItemsGridTextColumn)col);
				else if (col is ItemsGridImageColumn)
					persistImageColumn(tw, (ItemsGridImageColumn)col);
			}
			tw.WriteEndTag("Columns");
		
			return sw.ToString();
		}

		private void persistColumnCommon(HtmlTextWriter writer, ItemsGridColumn column)
		{
			// Header text is written only when the default is overridden, and it is HTML-encoded
			// because the third argument is true.
			if (column.UseDefaultHeaderText == false)
				writer.WriteAttribute("HeaderText", column.HeaderText, true);
		}

		private void persistTextColumn(HtmlTextWriter writer, ItemsGridTextColumn textColumn)
		{
			// WriteBeginTag leaves the tag open, so attributes can follow before the explicit "
			// />" closes it.
			writer.WriteBeginTag("TextColumn");

			persistColumnCommon(writer, textColumn);

			// Unlike the header text, the field name is written without encoding.
			if (textColumn.Field != null)
				writer.WriteAttribute ("Field", textColumn.Field);

			// IsHyperlink is written only when true, so a false value is left out.
			if (textColumn.IsHyperlink)
				writer.WriteAttribute("IsHyperlink", textColumn.IsHyperlink.ToString());

			writer.Write(" />");

		}

		private void persistImageColumn(HtmlTextWriter writer, ItemsGridImageColumn imageColumn)
		{
			writer.WriteBeginTag("ImageColumn");

			persistColumnCommon(writer, imageColumn);

			// Only values that differ from None and from the default size are written, which keeps
			// the markup limited to non-default settings.
			if (imageColumn.ShowItemImage != Image.None)
				writer.WriteAttribute ("ShowItemImage", imageColumn.ShowItemImage.ToString());
			
			if (imageColumn.ImageSize != ItemsGridImageColumn.DEFAULT_ITEM_IMAGE_SIZE)
				writer.WriteAttribute("ImageSize", imageColumn.ImageSize.ToString());

			writer.Write(" />");
		}

		#endregion

		#region Event Handler
		public void OnEditColumns(object sender, EventArgs e)
		{
			ItemsGridColumnEditorForm form = new ItemsGridColumnEditorForm(ItemsGrid.ColumnsInfo);
			// Nothing changes if the dialog is cancelled.
			if (form.ShowDialog() == DialogResult.OK)
			{
				// The new columns are assigned before the change is raised, so the markup
				// persisted for the dirty document already holds them. The surface is then redrawn
				// to match.
				ItemsGrid.ColumnsInfo = form.ColumnsInfo;

				// set the component dirty
				RaiseComponentChanged(null, null, null);
				UpdateDesignTimeHtml();
			}
		}
		#endregion
	}

	internal sealed class ItemsGridColumnsTypeEditor : UITypeEditor
	{
		/// <summary>
		/// Modal gives the property an ellipsis button that opens the dialog through EditValue.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// With no provider, no editor service or a cancelled dialog, the incoming value comes back
		/// unchanged. Only OK returns the dialog's new columns object.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider == null)
				return value;

			IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			if (edSvc == null)
				return value;

			ItemsGridColumnEditorForm form = new ItemsGridColumnEditorForm((ItemsGridColumns)value);
			if (edSvc.ShowDialog(form) == DialogResult.OK)
				return form.ColumnsInfo;
			return value;
		}
	}

    #region Field List, used in ItemSource related controls.

    /// <summary>
    /// The editor's candidate names come from this list, and the edited object's Fields list
    /// receives the chosen names.
    /// </summary>
    internal sealed class ItemFieldsTypeEditor : NameMappingTypeEditor
	{
        /// <summary>
        /// This array is internal and static, so the path-field editor shares the very same array.
        /// </summary>
        internal static readonly NameMapping[] _possibleFields = new NameMapping[] {
            NameMapping.CreateField("SI_ID"),
            NameMapping.CreateField("SI_CUID"),
            NameMapping.CreateField("SI_GUID"),
            NameMapping.CreateField("SI_NAME"),
            NameMapping.CreateField("SI_DESCRIPTION"),
            NameMapping.CreateField("SI_PARENTID"),
            NameMapping.CreateField("SI_PARENT_CUID"),
            NameMapping.CreateField("SI_INSTANCE"),
            NameMapping.CreateField("SI_PROGID"),
            NameMapping.CreateField("SI_OWNER"),
            NameMapping.CreateField("SI_OWNERID"),
            NameMapping.CreateField("SI_CREATION_TIME"),
            NameMapping.CreateField("SI_LAST_RUN_TIME"),
            NameMapping.CreateField("SI_UPDATE_TS"),
            NameMapping.CreateField("SI_PROCESSINFO"),
            NameMapping.CreateField("SI_SCHEDULEINFO"),
            NameMapping.CreateField("SI_HASTHUMBNAIL"),
            NameMapping.CreateField("SI_SCHEDULE_STATUS")
        };

        #region Virtual Certification

        protected override bool GetNeedAll () { return true; }
        protected override NameMapping[] GetPossibleNames() { return _possibleFields; }
        protected override IList GetSelectedNames (object instance)
        {
            // The cast throws if the edited instance does not implement IItemSource.
            IItemSource obj = (IItemSource)instance;
            return obj.Fields;
        }
		#endregion
	}

	/// <summary>
	/// Offers the same candidate field names as the item-field editor, but reads and writes the
	/// object's PathFields list.
	/// </summary>
	internal sealed class PathFieldsTypeEditor : NameMappingTypeEditor
	{
		protected override bool GetNeedAll () { return true; }
		protected override NameMapping[] GetPossibleNames() { return ItemFieldsTypeEditor._possibleFields; }
		protected override IList GetSelectedNames (object instance)
		{
			IItemSource obj = (IItemSource)instance;
			return obj.PathFields;
		}
	}

    /// <summary>
    /// Each mapping pairs a type key with a display label, and the chosen names go into the
    /// ItemTypes list of an EnterpriseItems instance.
    /// </summary>
    internal sealed class ItemTypesTypeEditor : NameMappingTypeEditor
	{
        private static readonly NameMapping[] _possibleTypes = new NameMapping[] {
            new NameMapping("WeltaRen.Category","Corporate Category"),
            new NameMapping("WeltaRen.Analysis","Crystal Analysis Report"),
            new NameMapping("WeltaRen.Report","RaltaNix"),
            new NameMapping("WeltaRen.Pdf","Adobe Acrobat"),
            new NameMapping("WeltaRen.FullClient","Desktop Intelligence Document"),
            new NameMapping("WeltaRen.FavoritesFolder","Favorites Folder"),
            new NameMapping("WeltaRen.Folder","Folder"),
            new NameMapping("WeltaRen.Hyperlink","Hyperlink"),
            new NameMapping("WeltaRen.Excel","Microsoft Excel"),
            new NameMapping("WeltaRen.PowerPoint","Microsoft PowerPoint"),
            new NameMapping("WeltaRen.Word","Microsoft Word"),
            new NameMapping("WeltaRen.MyInfoView","MyInfoView"),
            new NameMapping("WeltaRen.ObjectPackage","Object Package"),
            new NameMapping("WeltaRen.PersonalCategory","Personal Category"),
            new NameMapping("WeltaRen.Program","Program"),
            new NameMapping("WeltaRen.Publication","Publication"),
            new NameMapping("WeltaRen.Rtf","Rich Text"),
            new NameMapping("WeltaRen.Txt","Text"),
            new NameMapping("WeltaRen.Webi","Web Intelligence Document")
        };
        
        protected override bool GetNeedAll () { return true; }
        protected override NameMapping[] GetPossibleNames() { return _possibleTypes; }
        protected override IList GetSelectedNames(object instance)
        {
            EnterpriseItems obj = (EnterpriseItems)instance;
            return obj.ItemTypes;
        }
    }

	/// <summary>
	/// Offers only four searchable fields. GetNeedAll is not overridden here, so the base class's
	/// setting applies, unlike the other three editors.
	/// </summary>
	internal sealed class SearchFieldsTypeEditor : NameMappingTypeEditor
	{
		private static readonly NameMapping[] _possibleFields = new NameMapping[] {
            NameMapping.CreateField("SI_NAME"),
            NameMapping.CreateField("SI_DESCRIPTION"),
            NameMapping.CreateField("SI_PROGID"),
            NameMapping.CreateField("SI_OWNER")
        };
        
		protected override NameMapping[] GetPossibleNames() { return _possibleFields; }
		protected override IList GetSelectedNames(object instance)
		{
			EnterpriseItems obj = (EnterpriseItems)instance;
			return obj.SearchFields;
		}
	}

    #endregion

    #region PathDesigner : SingleConsumerDesigner

	// used in path
    internal class PathDesigner : ItemSourceConsumerDesigner
    {
        private Path Path { get { return Component as Path; } }

        #region Virtual Certifications

        /// <summary>
        /// The base initialization runs first. Any component that is not a Path is then left alone.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize (component);

            Path path = component as Path;
            if (path == null)
                return;

            // update in-memory web.config
            path.ShowImages.WebConfigPath = InternalUtils.GetWebConfigPath((EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem)));
        }
        #endregion
    }
    #endregion

}
