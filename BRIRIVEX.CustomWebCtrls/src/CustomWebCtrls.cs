/*
 * Adds four Web Forms controls: an image button that asks for confirmation, a drop-down list, a
 * grid field that edits through that list, and a check box list read and written as bit flags.
 * CDropDownField fills its Items once from a data source control found on the page by ID. In
 * display rows it shows the text of the item whose value matches the field, and in edit rows it
 * places a CDropDownList in the cell and copies its Items into it. On update,
 * ExtractValuesFromCell reads the list's selected value, or maps a display cell's text back to an
 * item value. CDropDownList keeps a selected value that was set before its items existed and
 * applies it after data binding.
 */
#region Library Import

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;

#endregion

namespace BRIRIVEX.CustomWebCtrls
{
    #region CImageConfirmButton

    /// <summary>
    /// Image button whose client click first asks the user to confirm ConfirmMessage, and runs
    /// nothing further when the dialog is cancelled.
    /// </summary>
    [DefaultProperty("ConfirmMessage")]
    [ToolboxData("<{0}:CImageConfirmButton runat=server></{0}:CImageConfirmButton>")]
    public class CImageConfirmButton : ImageButton
    {
        [Category("行為"), Description("按下按鈕時的提示訊息。")]
        public virtual string ConfirmMessage
        {
            get
            {
                // The message is kept in view state, so it survives postbacks; unset reads as an
                // empty string, which turns the prompt off.
                string sMsg = (string)ViewState["ConfirmMessage"];
                if (sMsg == null)
                {
                    return String.Empty;
                }
                return sMsg;
            }
            set
            {
                ViewState["ConfirmMessage"] = value;
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // An empty message leaves OnClientClick untouched. For example, with message Sure? and
            // existing script doX(); the button gets if (confirm('Sure?') == false) { return
            // false; }doX(); as its click script.
            if (ConfirmMessage != String.Empty)
            {
                string hScript = OnClientClick;
                // The confirm check is placed in front of any existing client script. Cancelling
                // the dialog returns false before that script or the postback runs. The message is
                // encoded as a script string, so its quotes and line breaks stay text.
                string confirmScript = string.Format("if (confirm('{0}') == false) {{ return false; }}", HttpUtility.JavaScriptStringEncode(ConfirmMessage));
                if (hScript == String.Empty)
                {
                    OnClientClick = confirmScript;
                }
                else
                {
                    OnClientClick = confirmScript + hScript;
                }
            }
            // OnClientClick is changed during Render, after view state has been saved, so the
            // prefixed script is not kept for the next request and is not prefixed again there.
            base.Render(writer);
        }
    }
    #endregion

    #region CDropDownList
    /// <summary>
    /// Drop-down list that accepts a selected value before it has items, clears the selection for
    /// an unknown value, and on AutoPostBack posts the chosen index rather than relying on the
    /// built-in handler.
    /// </summary>
    [ToolboxData("<{0}:CDropDownList runat=server></{0}:CDropDownList>")]
    public class CDropDownList : DropDownList
    {
        #region Properties
        /// <summary>
        /// Holds a value assigned while Items was empty; PerformDataBinding applies it once binding
        /// has filled the list.
        /// </summary>
        private string f_cachedSelectedValue = null;
        [Bindable(true)]
        public override string SelectedValue
        {
            get
            {
                return base.SelectedValue;
            }
            set
            {
                // With items present, a value that matches no item clears the selection through
                // SelectedIndex = -1 and is not passed to the base setter.
                if (this.Items.Count != 0)
                {
                    ListItem foundItem = this.Items.FindByValue(value);

                    if (foundItem == null)
                    {
                        this.SelectedIndex = -1;
                    }
                    else
                    {
                        base.SelectedValue = value;
                    }
                }
                else
                {
                    f_cachedSelectedValue = value;
                }
            }
        }
        #endregion

        #region Events
        protected override void PerformDataBinding(IEnumerable data)
        {
            // The base call fills Items first, so the cached value can now be matched against real
            // items.
            base.PerformDataBinding(data);
            if (f_cachedSelectedValue != null)
            {
                // This goes through the setter above, so a cached value that matches nothing after
                // binding leaves the list with no selection.
                SelectedValue = f_cachedSelectedValue;
            }
        }
        #endregion

        #region Methods
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            bool keepAutoPostBack = this.AutoPostBack;
            // Null when the page set no onchange attribute; only then is nothing put back and
            // nothing prepended.
            string sOnChange = this.Attributes["onchange"];
            // AutoPostBack is switched off while the base writes its attributes, so the base emits
            // no postback onchange handler of its own. The handler below replaces it, and the flag
            // is restored afterwards so later code still sees AutoPostBack as true. The page's own
            // onchange is held back from the base too: it runs first in the handler below, and is
            // put back afterwards.
            this.AutoPostBack = false;
            if (keepAutoPostBack)
            {
                this.Attributes.Remove("onchange");
            }
            base.AddAttributesToRender(writer);
            if (keepAutoPostBack)
            {
                // This makes the page render the __doPostBack script that the handler below calls.
                this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);
                // The client passes the list's current selectedIndex as the event argument.
                // LoadPostData reads that index back from __EVENTARGUMENT.
                string sScript = string.Format("{2}__doPostBack('{0}',{1})", this.ClientID, "this.selectedIndex", sOnChange == null ? "" : sOnChange + ";");
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, sScript);
                if (sOnChange != null)
                {
                    this.Attributes["onchange"] = sOnChange;
                }
                this.AutoPostBack = true;
            }
        }
        /// <summary>
        /// Returns true only when the selection changed, which lets the page raise the list's
        /// change event afterwards.
        /// </summary>
        protected override bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // Items must exist before the posted value or index can be matched against them.
            this.EnsureDataBound();
            string[] val = postCollection.GetValues(postDataKey);
            if (val != null)
            {
                // The event argument holds the index only when this list raised the postback; a
                // form posted by anything else carries the choice as the list's posted value.
                int cSelectedIndex = this.Items.IndexOf(this.Items.FindByValue(val[0]));
                // When this list raised the postback, TryParse overwrites the index with the
                // posted argument. For example, an argument of 2 with SelectedIndex 0 selects item
                // 2 and returns true. An argument that does not parse makes the whole test false,
                // and so does an index equal to the current selection.
                if ((this.Page.Request.Form["__EVENTTARGET"] != this.ClientID
                        || int.TryParse(this.Page.Request.Form["__EVENTARGUMENT"], out cSelectedIndex))
                    && cSelectedIndex >= 0 && cSelectedIndex < this.Items.Count
                    && this.SelectedIndex != cSelectedIndex)
                {
                    // Registers the chosen item's value with event validation before it is
                    // applied.
                    this.Page.ClientScript.ValidateEvent(postDataKey, this.Items[cSelectedIndex].Value);
                    this.SelectedIndex = cSelectedIndex;
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
    #endregion

    #region CDropDownField
    /// <summary>
    /// Base for bound fields that records the row index of the cell being built and answers edit or
    /// insert questions from row state flags.
    /// </summary>
    public abstract class CBaseBoundField : BoundField
    {
        #region Properties
        private int _rowIndex = 0;
        internal int RowIndex
        {
            get { return _rowIndex; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Row state is a flag set, so a row in state Edit | Alternate still counts as an edit row.
        /// </summary>
        public bool RowStateIsEdit(DataControlRowState rowState)
        {
            return ((rowState & DataControlRowState.Edit) != 0);
        }
        public bool RowStateIsInsert(DataControlRowState rowState)
        {
            return ((rowState & DataControlRowState.Insert) != 0);
        }
        public bool RowStateIsEditOrInsert(DataControlRowState rowState)
        {
            return (RowStateIsEdit(rowState) || RowStateIsInsert(rowState));
        }
        /// <summary>
        /// A read-only field renders as display even in an edit or insert row.
        /// </summary>
        internal bool CellIsEdit(DataControlRowState rowState)
        {
            return (!ReadOnly && RowStateIsEditOrInsert(rowState));
        }
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            // Stored before the base call, so RowIndex already holds this row's index while the
            // base builds the cell.
            _rowIndex = rowIndex;
            base.InitializeCell(cell, cellType, rowState, rowIndex);
        }
        /// <summary>
        /// True only for a visible field with no DataField in an edit row; insert rows are not
        /// included.
        /// </summary>
        internal bool RequiresDataBinding(DataControlRowState rowState)
        {
            if (Visible && (DataField == null) && RowStateIsEdit(rowState))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
    /// <summary>
    /// Grid field that shows an item's text in display rows and a CDropDownList in edit rows, with
    /// items from Items or from the data source named by DataSourceID.
    /// </summary>
    public class CDropDownField : CBaseBoundField
    {
        #region Properties
        private ListItemCollection f_items = null;
        [Editor(typeof(ListItemsCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("清單項目集合。"), MergableProperty(false), Category("Default"),
        PersistenceMode(PersistenceMode.InnerProperty), DefaultValue(null)]
        public virtual ListItemCollection Items
        {
            get
            {
                // Created on first use. If view state tracking has already started, the new
                // collection starts tracking at once, so items added later are saved with the
                // field.
                if (f_items == null)
                {
                    f_items = new ListItemCollection();
                    if (this.IsTrackingViewState)
                    {
                        ((IStateManager)f_items).TrackViewState();
                    }
                }
                return f_items;
            }
        }
        private string f_dataSourceID = String.Empty;
        public string DataSourceID
        {
            get
            {
                return f_dataSourceID;
            }
            set
            {
                f_dataSourceID = value;
            }
        }
        private string f_dataTextField = String.Empty;
        [DefaultValue("")]
        [Description("提供清單項目文字內容的資料來源的欄位。")]
        public string DataTextField
        {
            get
            {
                return f_dataTextField;
            }
            set
            {
                f_dataTextField = value;
            }
        }
        private string f_dataValueField = String.Empty;
        public string DataValueField
        {
            get
            {
                return f_dataValueField;
            }
            set
            {
                f_dataValueField = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Expects the two-slot array written by SaveViewState: base state first, then the item
        /// collection's state.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                object[] myState = (object[])savedState;

                if (myState[0] != null)
                {
                    base.LoadViewState(myState[0]);
                }
                if (myState[1] != null)
                {
                    ((IStateManager)Items).LoadViewState(myState[1]);
                }
            }
        }
        protected override object SaveViewState()
        {
            object baseState = base.SaveViewState();
            object[] myState = new object[2];

            myState[0] = baseState;
            // Reading Items here creates an empty collection if none exists yet, so slot 1 is
            // always filled from a collection.
            myState[1] = ((IStateManager)Items).SaveViewState();
            return myState;
        }
        protected override void TrackViewState()
        {
            base.TrackViewState();
            // A collection created after this point starts tracking in the Items getter instead.
            if (f_items != null)
            {
                ((IStateManager)f_items).TrackViewState();
            }
        }

        /// <summary>
        /// Gives the blank field that CopyProperties fills when the field is cloned.
        /// </summary>
        protected override DataControlField CreateField()
        {
            return new CDropDownField();
        }
        protected override void InitializeDataCell(DataControlFieldCell Cell, DataControlRowState RowState)
        {
            Control DataControl;
            // Edit cells get a new list whose own DataBinding event fills and selects it. Display
            // cells bind on the cell itself and receive text.
            if (CellIsEdit(RowState))
            {
                CDropDownList ddl = new CDropDownList();
                DataControl = ddl;
                Cell.Controls.Add(DataControl);
            }
            else
            {
                DataControl = Cell;
            }
            if (DataControl != null && this.Visible)
            {
                DataControl.DataBinding += new System.EventHandler(this.OnDataBindField);
            }
        }

        /// <summary>
        /// Set after the first data source select, so the items are loaded once per field instance
        /// and reused for later rows.
        /// </summary>
        bool f_isPerformSelect = false;

        /// <summary>
        /// Null matches only null. Other strings compare ignoring case under the current culture.
        /// </summary>
        public static bool IsTextSame(string S1, string S2)
        {
            if (S1 == null)
            {
                return (S2 == null);
            }
            else return S1.Equals(S2, StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// Trims by default, so a value of only spaces counts as empty.
        /// </summary>
        public static bool StrIsEmpty(string Value)
        {
            return StrIsEmpty(Value, true);
        }
        public static bool StrIsEmpty(string value, bool isTrim)
        {
            if (isTrim)
            {
                if (String.IsNullOrEmpty(value))
                {
                    return true;
                }
                return String.IsNullOrEmpty(value.Trim());
            }
            else
            {
                return String.IsNullOrEmpty(value);
            }
        }
        public static bool StrIsNotEmpty(string value)
        {
            return !StrIsEmpty(value);
        }
        public static bool StrIsNotEmpty(string value, bool isTrim)
        {
            return !StrIsEmpty(value, isTrim);
        }
        /// <summary>
        /// The property is looked up ignoring case. It must exist: Find returns null otherwise, and
        /// the call on it throws.
        /// </summary>
        public static void SetPropertyValue(object Component, string PropertyName, object Value)
        {
            PropertyDescriptor PropDesc;
            PropDesc = TypeDescriptor.GetProperties(Component).Find(PropertyName, true);
            PropDesc.SetValue(Component, Value);
        }
        public static object GetPropertyValue(object Component, string PropertyName)
        {
            PropertyDescriptor PropDesc;
            PropDesc = TypeDescriptor.GetProperties(Component).Find(PropertyName, true);
            return PropDesc.GetValue(Component);
        }
        /// <summary>
        /// String values compare ignoring case through IsTextSame. Other values use Equals, so a
        /// boxed int 5 does not equal a boxed long 5.
        /// </summary>
        public static bool CheckPropertyValue(object Component, string PropertyName, object PropertyValue)
        {
            object cValue = GetPropertyValue(Component, PropertyName);
            if (cValue.GetType() == typeof(string))
            {
                if (IsTextSame(Convert.ToString(cValue), Convert.ToString(PropertyValue)))
                {
                    return true;
                }
            }
            else
            {
                if (cValue.Equals(PropertyValue))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// FindControl searches only the current naming container. When it fails, each child is
        /// searched in turn, depth first, and the first hit wins.
        /// </summary>
        public static Control FindControlEx(Control Parent, string ID)
        {
            Control Control = Parent.FindControl(ID);
            if (Control == null)
            {
                foreach (Control ChildControl in Parent.Controls)
                {
                    Control = FindControlEx(ChildControl, ID);
                    if (Control != null)
                        break;
                }
            }
            return Control;
        }
        /// <summary>
        /// Depth-first search for the first control of the given type whose named property matches.
        /// An empty property name accepts the first control of the type. A control of the type that
        /// fails the property test is skipped, and its children are not searched.
        /// </summary>
        public static Control FindControlEx(Control Parent, System.Type Type, string PropertyName, object PropertyValue)
        {
            Control FoundControl;
            foreach (Control Control in Parent.Controls)
            {
                if (Type.IsInstanceOfType(Control))
                {
                    if (PropertyName == "")
                    {
                        return Control;
                    }
                    if (CheckPropertyValue(Control, PropertyName, PropertyValue))
                    {
                        return Control;
                    }
                }
                else
                {
                    if (Control.Controls.Count > 0)
                    {
                        FoundControl = FindControlEx(Control, Type, PropertyName, PropertyValue);
                        if (FoundControl != null)
                        {
                            return FoundControl;
                        }
                    }
                }
            }
            return null;
        }
        public static Control FindControlEx(Control Parent, System.Type Type)
        {
            return FindControlEx(Parent, Type, string.Empty, null);
        }
        #endregion

        #region Binding Methods
        void PerformSelect()
        {
            Control cDataSourceControl;
            IDataSource DataSourceControl;
            DataSourceView View;

            // A DataSourceID that matches no data source control on the page simply leaves Items
            // unchanged.
            if (DataSourceID == null)
            {
                return;
            }
            // The whole page is searched, and the ID comparison ignores case because ID is a
            // string property.
            cDataSourceControl = FindControlEx(this.Control.Page, typeof (IDataSource), "ID", DataSourceID);
            if (cDataSourceControl == null)
            {
                return;
            }
            DataSourceControl = (IDataSource)cDataSourceControl;
            // An empty view name asks the data source for its default view; its rows arrive in the
            // callback below.
            View = DataSourceControl.GetView(String.Empty);
            View.Select(DataSourceSelectArguments.Empty, this.OnDataSourceViewSelectCallback);
        }
        private void OnDataSourceViewSelectCallback(IEnumerable data)
        {
            // Loaded rows replace all items, including any declared in markup.
            Items.Clear();
            if (data == null)
            {
                return;
            }
            // Only a collection tells its count ahead; any other enumerable grows the list as it
            // is read.
            ICollection icoll = data as ICollection;
            if (icoll != null)
            {
                Items.Capacity = icoll.Count;
            }
            ListItem Item;
            foreach (object obj in data)
            {
                Item = new ListItem();
                // An unset text or value field leaves that part of the item empty. ListItem then
                // falls back to the other part, so binding only DataValueField shows the values as
                // text.
                if (StrIsNotEmpty(DataTextField))
                {
                    Item.Text = DataBinder.GetPropertyValue(obj, DataTextField, null);
                }
                if (StrIsNotEmpty(DataValueField))
                {
                    Item.Value = DataBinder.GetPropertyValue(obj, DataValueField, null);
                }
                Items.Add(Item);
            }
        }
        protected override void OnDataBindField(object sender, EventArgs e)
        {
            Control Control;
            CDropDownList DropDownList;
            Control NamingContainer;
            object nameValue;
            bool supportsHtmlEncode;
            string formatStr;
            ListItem li;
            // Mono's BoundField binds every cell to this handler too, edit cells included: a cell
            // that holds the edit list is left to the list, whose own binding selects the value.
            if (sender is TableCell && ((TableCell)sender).HasControls())
            {
                // A cell with child controls holds an edit list, so it is skipped here.
                return;
            }
            if (!this.DesignMode)
            {
                if (!f_isPerformSelect)
                {
                    this.PerformSelect();
                    f_isPerformSelect = true;
                }
            }
            Control = (Control)sender;
            NamingContainer = Control.NamingContainer;
            // Reads the DataField value from the row's data item; FormatDataValue then applies the
            // format string, the null text and any HTML encoding.
            nameValue = this.GetValue(NamingContainer);
            supportsHtmlEncode = (SupportsHtmlEncode && HtmlEncode && Control is TableCell);
            formatStr = FormatDataValue(nameValue, supportsHtmlEncode);
            // Display mode shows the text of the item whose value matches the formatted field
            // value, encoded as the value would be. If no item matches, the formatted value itself
            // is shown. An edit list is selected by value, never by an item's text.
            li = Items.FindByValue(formatStr);
            // For example, a field value of 3 and an item with value 3 and text Red put Red in the
            // cell.
            if (li != null && Control is TableCell)
            {
                formatStr = supportsHtmlEncode ? HttpUtility.HtmlEncode(li.Text) : li.Text;
            }
            if (Control is TableCell)
            {
                if ((formatStr.Length == 0))
                {
                    // An empty cell gets "&nbsp;" so that it still renders. ExtractValuesFromCell
                    // maps this back to an empty string.
                    formatStr = "&nbsp;";
                }
                ((TableCell)Control).Text = formatStr;
            }
            else
            {
                if (Control is CDropDownList)
                {
                    DropDownList = (CDropDownList)Control;
                    // The list gets the field's ListItem objects themselves, not copies, before
                    // its value is selected.
                    SetItems(DropDownList);
                    // With ApplyFormatInEditMode the formatted string picks the item; otherwise
                    // the raw value converted to a string does, and a null value selects nothing.
                    if (ApplyFormatInEditMode)
                    {
                        DropDownList.Text = formatStr;
                    }
                    else
                    {
                        if (!(nameValue == null))
                        {
                            DropDownList.Text = Convert.ToString(nameValue);
                        }
                    }
                }
                else
                {
                    // Only a table cell or a CDropDownList is wired to this handler by
                    // InitializeDataCell.
                    throw new HttpException(String.Format("{0}: Wrong Control Type", DataField));
                }
            }
        }
        private void SetItems(CDropDownList DropDownList)
        {
            if (!this.DesignMode)
            {
                // In design mode no items are added, so the designer shows an empty list.
                ListItem[] ItemArray = new ListItem[Items.Count];
                Items.CopyTo(ItemArray, 0);
                DropDownList.Items.AddRange(ItemArray);
            }
        }
        #endregion
        public override void ExtractValuesFromCell(System.Collections.Specialized.IOrderedDictionary Dictionary, DataControlFieldCell Cell, DataControlRowState RowState, bool IncludeReadOnly)
        {
            Control Control = null;
            string FName = DataField;
            object ColValue = null;
            string TempValue;
            string dataNullDisplayText = NullDisplayText;
            CDropDownList DropDownList;
            // In an insert row with InsertVisible off, nothing is added to the dictionary for this
            // field.
            if ((RowState & DataControlRowState.Insert) != 0 & !InsertVisible)
            {
            }
            else
            {
                if (Cell.Controls.Count > 0)
                {
                    Control = Cell.Controls[0];
                    DropDownList = Control as CDropDownList;
                    if (DropDownList != null)
                    {
                        // Text of the list is its selected value, so the dictionary receives the
                        // item value, not its text.
                        ColValue = DropDownList.Text;
                    }
                }
                else
                {
                    // Display cells are read only when read-only values are requested.
                    if (IncludeReadOnly)
                    {
                        TempValue = Cell.Text;
                        if (TempValue == "&nbsp;")
                        {
                            ColValue = string.Empty;
                        }
                        else if (SupportsHtmlEncode && HtmlEncode)
                        {
                            ColValue = HttpUtility.HtmlDecode(TempValue);
                        }
                        else
                        {
                            ColValue = TempValue;
                        }
                        // A cell that shows an item's text stands for that item's value.
                        ListItem li = Items.FindByText((string)ColValue);
                        if (li != null)
                        {
                            ColValue = li.Value;
                        }
                    }
                }
                if (ColValue != null)
                {
                    if (ColValue is string)
                    {
                        // For example, an empty string becomes null when ConvertEmptyStringToNull
                        // is set. A value equal to a non-empty NullDisplayText becomes null too.
                        if ((string)ColValue == string.Empty && ConvertEmptyStringToNull)
                        {
                            ColValue = null;
                        }
                        else if ((string)ColValue == dataNullDisplayText && dataNullDisplayText.Length > 0)
                        {
                            ColValue = null;
                        }
                    }
                    // The key is DataField; an existing entry is overwritten rather than added a
                    // second time.
                    if (Dictionary.Contains(FName))
                    {
                        Dictionary[FName] = ColValue;
                    }
                    else
                    {
                        Dictionary.Add(FName, ColValue);
                    }
                }
            }
        }

        /// <summary>
        /// Called when the field is cloned. The clone gets the same ListItem objects and the same
        /// data source settings, then the base copies the BoundField settings.
        /// </summary>
        protected override void CopyProperties(DataControlField newField)
        {
            CDropDownField newItem = (CDropDownField)newField;
            newItem.Items.Clear();
            ListItem[] ItemArray = new ListItem[Items.Count];
            Items.CopyTo(ItemArray, 0);
            newItem.Items.AddRange(ItemArray);
            newItem.DataSourceID = DataSourceID;
            newItem.DataTextField = DataTextField;
            newItem.DataValueField = DataValueField;
            base.CopyProperties(newField);
        }
    }
    #endregion

    #region CCheckBoxList

    /// <summary>
    /// Check box list that exposes its checked items as an integer bit mask and renders only its
    /// Text in place of the item contents.
    /// </summary>
    [ToolboxData("<{0}:CCheckBoxList runat=server></{0}:CCheckBoxList>")]
    public class CCheckBoxList : CheckBoxList
    {
        #region Properties
        [Bindable(true)]
        public virtual int FlagValue
        {
            get
            {
                return GetFlagValue();
            }
            set
            {
                SetFlagValue(value);
            }
        }
        /// <summary>
        /// Item i adds 2 to the power i when checked. For example, checking items 0 and 2 gives 1 +
        /// 4 = 5.
        /// </summary>
        private int GetFlagValue()
        {
            int Result = 0;

            for (int i = 0; i < Items.Count; i++)
            {
                ListItem LItem = Items[i];
                if (LItem.Selected)
                {
                    int FlagNum = (int)(Math.Pow(2, (i)));
                    Result += FlagNum;
                }

            }
            return Result;
        }
        private void SetFlagValue(int Value)
        {
            ClearSelection();
            int Temp = Value;
            // Bit i selects Items[i]. Each matched bit is subtracted from Temp, so the bound
            // shrinks as bits are consumed. For example, a value of 5 checks items 0 and 2, leaves
            // Temp at 0 and ends the loop. Every other item stays unchecked because of
            // ClearSelection above. Bits beyond the last item are ignored.
            for (int i = 0; i <= Temp && i < Items.Count; i++)
            {
                int FlagNum = (int)(Math.Pow(2, (i)));
                if ((Temp & FlagNum) == FlagNum)
                {
                    Items[i].Selected = true;
                    Temp -= FlagNum;
                }
            }
        }
        #endregion

        /// <summary>
        /// The rendered contents are only the Text value, written as it is; no check boxes are
        /// written here.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            output.Write(this.Text);
        }
    }

    #endregion
}
