/*
 * Edits one cell of a ladder grid in a dialog. The caller passes the table, the cell's row and
 * column, the cell's dictionary and a listener, and on load the form fills eight list and text
 * controls from that dictionary. Every change in those controls runs OnSelectionChanged, which
 * works out which controls are visible, refills the dependent index list and rebuilds a read-only
 * preview from BuildOperands. On OK the input is checked, and the same operand strings are written
 * back into the caller's dictionary and handed to the listener. The other cells of the table are
 * deserialized once in the constructor so the category index list can draw entries that are
 * already used in crimson.
 */
namespace jalrovio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    public class FormLadEdit : Form
    {
        /// <summary>
        /// InitializeControls fills slots 0 to 7 in a fixed order: category, its index, first
        /// field, its index, first value, second field, its index, second value. ValidateInput and
        /// ApplyDefaultSelections loop over them in that order. The array is static, so it holds
        /// the controls of whichever form last ran InitializeControls.
        /// </summary>
        private static readonly Control[] EditControls;
        private readonly int columnIndex;
        /// <summary>
        /// LoadCellData reads four keys from this dictionary, and OnOkClick writes the same four
        /// keys back before calling the listener.
        /// </summary>
        private readonly Dictionary<string, string> cellData;
        /// <summary>
        /// May be null, in which case OnOkClick closes the form without writing back.
        /// </summary>
        private readonly IEditListener listener;
        private readonly int rowIndex;
        private readonly DataTable ladderTable;
        /// <summary>
        /// Holds one deserialized dictionary per non-empty cell of ladderTable. It is filled once
        /// in the constructor and read only by OnIndexListDrawItem.
        /// </summary>
        private readonly List<Dictionary<string, string>> usedCells;
        private Button cancelButton;
        private Button okButton;
        private TextBox previewTextBox;
        private Panel instructionPanel;
        private ListBox categoryListBox;
        private ListBox firstFieldIndexListBox;
        private Label instructionLabel;
        private Label commentLabel;
        private TextBox firstValueTextBox;
        private TextBox commentTextBox;
        private ListBox categoryIndexListBox;
        private ListBox firstFieldListBox;
        private IContainer components;
        private Panel firstOperandPanel;
        private ListBox secondFieldListBox;
        private ListBox secondFieldIndexListBox;
        private Panel bottomPanel;
        private TextBox secondValueTextBox;
        private Panel secondOperandPanel;

        static FormLadEdit()
        {
            // Eight slots, one per edit control; they stay null until a form's load assigns them.
            EditControls = new Control[] { null, null, null, null, null, null, null, null };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FormLadEdit(DataTable ladderTable, int rowIndex, int columnIndex, IEditListener listener, Dictionary<string, string> cellData, List<string> contactNames, List<string> coilNames)
        {
            // This empty dictionary is replaced by the caller's cellData a few lines below, so the
            // dialog edits the caller's own dictionary in place.
            this.cellData = new Dictionary<string, string>();
            this.InitializeComponent();
            this.ladderTable = ladderTable;
            this.listener = listener;
            this.cellData = cellData;
            this.rowIndex = rowIndex;
            this.columnIndex = columnIndex;
            this.usedCells = new List<Dictionary<string, string>>();
            // Scans every row and column. Each cell that is neither null nor DBNull must hold a
            // byte array, or the cast throws, and DeserializeCell throws if the bytes name a type
            // its binder does not list. The cell being edited is included if it is already stored
            // in the table.
            for (int i = 0; i < this.ladderTable.Rows.Count; i++)
            {
                for (int j = 0; j < this.ladderTable.Columns.Count; j++)
                {
                    if ((this.ladderTable.Rows[i][j] != null) && (this.ladderTable.Rows[i][j] != DBNull.Value))
                    {
                        this.usedCells.Add(this.DeserializeCell((byte[]) this.ladderTable.Rows[i][j]));
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeControls()
        {
            // The index into this array advances only for list boxes, so text boxes are skipped.
            // List boxes 1 to 5 (category index, first field, first field index, second field,
            // second field index) take entries 1 to 5. Entry 0 is unused because the category list
            // takes CategoryCodes instead. Both field lists show FieldLabels, and the index lists
            // hold EmptyItems until RefreshIndexLists replaces them.
            string[][] listItems = new string[][] { null, ItemCatalog.LadderTables.EmptyItems, ItemCatalog.LadderTables.FieldLabels[ProjectModel.AppSettings.Model], ItemCatalog.LadderTables.EmptyItems, ItemCatalog.LadderTables.FieldLabels[ProjectModel.AppSettings.Model], ItemCatalog.LadderTables.EmptyItems };
            EditControls[0] = this.categoryListBox;
            EditControls[1] = this.categoryIndexListBox;
            EditControls[2] = this.firstFieldListBox;
            EditControls[3] = this.firstFieldIndexListBox;
            EditControls[4] = this.firstValueTextBox;
            EditControls[5] = this.secondFieldListBox;
            EditControls[6] = this.secondFieldIndexListBox;
            EditControls[7] = this.secondValueTextBox;
            int index = 0;
            foreach (Control control in EditControls)
            {
                // List boxes report selection changes and text boxes report text changes to the
                // same handler, so any edit refreshes visibility and the preview.
                if (control is ListBox)
                {
                    ((ListBox) control).SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
                    if (index == 0)
                    {
                        ((ListBox) control).Items.AddRange(ItemCatalog.LadderTables.CategoryCodes[ProjectModel.AppSettings.Model]);
                    }
                    else
                    {
                        ((ListBox) control).Items.AddRange(listItems[index]);
                    }
                    index++;
                }
                else
                {
                    control.TextChanged += new EventHandler(this.OnSelectionChanged);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyDefaultSelections()
        {
            // Runs after LoadCellData, so it only fills gaps. A list box still without a selection
            // takes its first item, and an empty text box takes a default string. Each assignment
            // fires OnSelectionChanged through the handlers wired in InitializeControls.
            foreach (Control control in EditControls)
            {
                if ((control is ListBox) && (((ListBox) control).SelectedIndex == -1))
                {
                    ((ListBox) control).SelectedIndex = 0;
                }
                if ((control is TextBox) && string.IsNullOrEmpty(((TextBox) control).Text))
                {
                    control.Text = ResourceStrings.StringTable.Get(0x6dc);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidateInput()
        {
            bool valid = true;
            foreach (Control control in EditControls)
            {
                // Hidden controls are ignored. A visible list box fails when nothing is selected.
                // A visible text box fails when it is empty or when its text matches the pattern
                // from the string table. The loop does not stop at the first failure, but the
                // result is the same.
                if (((control.Visible && (control is ListBox)) && (((ListBox) control).SelectedIndex == -1)) || ((control.Visible && (control is TextBox)) && (string.IsNullOrEmpty(((TextBox) control).Text) || System.Text.RegularExpressions.Regex.IsMatch(((TextBox) control).Text, ResourceStrings.StringTable.Get(0x6e2)))))
                {
                    valid = false;
                }
            }
            return valid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCellData()
        {
            // Order matters here. Selecting the category fires OnSelectionChanged, whose
            // RefreshIndexLists replaces the items of categoryIndexListBox, so the index can only
            // be selected on the next line, once that list holds the category's entries. The
            // stored key splits into a category name and an index, and the name is mapped back to
            // the code shown in the list.
            this.categoryListBox.SelectedItem = this.ToCategoryCode(ItemCatalog.LadderTables.SplitKey(this.cellData[ResourceStrings.StringTable.Get(0x5a4)])[0]);
            this.categoryIndexListBox.SelectedIndex = Convert.ToInt32(ItemCatalog.LadderTables.SplitKey(this.cellData[ResourceStrings.StringTable.Get(0x5a4)])[1]);
            // Each operand string parses into a field code, an index and a value. The code becomes
            // the label shown in the field list, the index selects a row in the index list that
            // the field selection has just rebuilt, and the value goes to the text box.
            this.firstFieldListBox.SelectedItem = this.ToFieldLabel(ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5c8)])[0]);
            this.firstFieldIndexListBox.SelectedIndex = Convert.ToInt32(ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5c8)])[1]);
            this.firstValueTextBox.Text = ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5c8)])[2];
            this.secondFieldListBox.SelectedItem = this.ToFieldLabel(ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5dc)])[0]);
            this.secondFieldIndexListBox.SelectedIndex = Convert.ToInt32(ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5dc)])[1]);
            this.secondValueTextBox.Text = ItemCatalog.LadderTables.ParseOperand(this.cellData[ResourceStrings.StringTable.Get(0x5dc)])[2];
            // As with the other three keys, the dictionary indexer throws if the comment key is
            // missing.
            this.commentTextBox.Text = this.cellData[ResourceStrings.StringTable.Get(0x6f2)];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // The branch depends on a value in the cell's dictionary, not on the controls. When it
            // matches, visibility follows the selected category and fields; otherwise only the
            // category and its index list are shown. Visibility has to be set before BuildOperands
            // runs, because BuildOperands reads the Visible flags to decide which operands to
            // include.
            if (ResourceStrings.StringTable.Get(0x490).Equals(this.cellData[ResourceStrings.StringTable.Get(0x5bc)]))
            {
                this.UpdateVisibility(sender);
            }
            else
            {
                this.ResetVisibility();
            }
            // Does work only when sender is one of the three lists that own a dependent index
            // list; text boxes and index lists pass through unchanged.
            this.RefreshIndexLists(sender);
            if (sender != null)
            {
                ((Control) sender).Select();
            }
            string[] operands = this.BuildOperands();
            // A null operand concatenates as an empty string, so a hidden operand adds only its
            // separator, and Trim then removes outer whitespace. Replace swaps the joiner that
            // BuildOperands puts between a field and its value for a display form. The strings
            // stored by OnOkClick keep the original joiner.
            this.previewTextBox.Text = (((operands[0] + ResourceStrings.StringTable.Get(0x4b8)) + operands[1] + ResourceStrings.StringTable.Get(0x4b8)) + operands[2]).Trim().Replace(ResourceStrings.StringTable.Get(0x484), ResourceStrings.StringTable.Get(0x48a));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] BuildOperands()
        {
            // Index 0 is always set, while 1 and 2 are set only when their field list is visible.
            string[] operands = new string[3];
            // The shown category code is mapped to its name, and the suffix is the position in the
            // index list, not the item's text. For example, if the selected code is third in
            // CategoryCodes and the fifth index row is selected, the result is the third
            // CategoryNames entry followed by 4. With no index selected the suffix is -1.
            operands[0] = this.ToCategoryName(this.categoryListBox.Text) + this.categoryIndexListBox.SelectedIndex.ToString();
            if (this.firstFieldListBox.Visible)
            {
                // Builds the field code plus the index position, then adds the joiner and the
                // typed value when the value box is visible.
                operands[1] = this.ToFieldCode(this.firstFieldListBox.Text) + this.firstFieldIndexListBox.SelectedIndex.ToString();
                if (this.firstValueTextBox.Visible)
                {
                    operands[1] = operands[1] + ResourceStrings.StringTable.Get(0x484) + this.firstValueTextBox.Text;
                }
            }
            // When the second operand is hidden, operands[2] stays null, and OnOkClick stores null
            // into the dictionary for that key.
            if (this.secondFieldListBox.Visible)
            {
                operands[2] = this.ToFieldCode(this.secondFieldListBox.Text) + this.secondFieldIndexListBox.SelectedIndex.ToString();
                if (this.secondValueTextBox.Visible)
                {
                    operands[2] = operands[2] + ResourceStrings.StringTable.Get(0x484) + this.secondValueTextBox.Text;
                }
            }
            return operands;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkClick(object sender, EventArgs e)
        {
            // On failure a message is shown and the form stays open so the input can be corrected.
            if (!this.ValidateInput())
            {
                MessageBox.Show(ResourceStrings.StringTable.Get(0x584));
            }
            else
            {
                // With no listener the dictionary is left untouched and the form just closes.
                // Otherwise the caller's own dictionary is updated in place, and the same instance
                // goes to the listener with the cell's row and column.
                if (this.listener != null)
                {
                    string[] operands = this.BuildOperands();
                    this.cellData[ResourceStrings.StringTable.Get(0x5a4)] = operands[0];
                    this.cellData[ResourceStrings.StringTable.Get(0x5c8)] = operands[1];
                    this.cellData[ResourceStrings.StringTable.Get(0x5dc)] = operands[2];
                    this.cellData[ResourceStrings.StringTable.Get(0x6f2)] = this.commentTextBox.Text;
                    this.listener.OnFinish(this.rowIndex, this.columnIndex, this.cellData);
                }
                this.Close();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetVisibility()
        {
            // Base state: only the category and its index list are visible, so BuildOperands then
            // produces only the first operand.
            this.categoryListBox.Visible = true;
            this.categoryIndexListBox.Visible = true;
            this.firstFieldListBox.Visible = false;
            this.firstFieldIndexListBox.Visible = false;
            this.firstValueTextBox.Visible = false;
            this.secondFieldListBox.Visible = false;
            this.secondFieldIndexListBox.Visible = false;
            this.secondValueTextBox.Visible = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateVisibility(object sender)
        {
            // Starts from the base state and then turns controls on. A category listed in
            // CategoriesWithFields or CategoriesWithDevices shows the first operand, and only a
            // category in CategoriesWithDevices also shows the second.
            this.ResetVisibility();
            if ((Array.IndexOf<string>(ItemCatalog.LadderTables.CategoriesWithFields, this.ToCategoryName(this.categoryListBox.Text)) != -1) || (Array.IndexOf<string>(ItemCatalog.LadderTables.CategoriesWithDevices, this.ToCategoryName(this.categoryListBox.Text)) != -1))
            {
                this.firstFieldListBox.Visible = true;
                // ToFieldCode returns an empty string when the shown text is not a known label,
                // which keeps the index list hidden until a field is chosen.
                if (!string.IsNullOrEmpty(this.ToFieldCode(this.firstFieldListBox.Text)))
                {
                    this.firstFieldIndexListBox.Visible = true;
                }
                // The value box appears only for field codes listed in FieldsWithValues.
                if (Array.IndexOf<string>(ItemCatalog.LadderTables.FieldsWithValues, this.ToFieldCode(this.firstFieldListBox.Text)) != -1)
                {
                    this.firstValueTextBox.Visible = true;
                }
            }
            if (Array.IndexOf<string>(ItemCatalog.LadderTables.CategoriesWithDevices, this.ToCategoryName(this.categoryListBox.Text)) != -1)
            {
                this.secondFieldListBox.Visible = true;
                if (!string.IsNullOrEmpty(this.ToFieldCode(this.secondFieldListBox.Text)))
                {
                    this.secondFieldIndexListBox.Visible = true;
                }
                if (Array.IndexOf<string>(ItemCatalog.LadderTables.FieldsWithValues, this.ToFieldCode(this.secondFieldListBox.Text)) != -1)
                {
                    this.secondValueTextBox.Visible = true;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshIndexLists(object sender)
        {
            int selectedIndex;
            // The three blocks repeat one pattern, for the category list and for each field list.
            // The dependent index list's handler is removed before the list is cleared and
            // refilled, and restored after the new selection is set, so those changes do not
            // re-enter OnSelectionChanged. The removal works because delegates on the same method
            // and instance compare equal.
            if ((sender is ListBox) && (((ListBox) sender) == this.categoryListBox))
            {
                this.categoryIndexListBox.SelectedIndexChanged -= new EventHandler(this.OnSelectionChanged);
                selectedIndex = this.categoryIndexListBox.SelectedIndex;
                // CategoryNames is indexed by the category list's position, so CategoryCodes and
                // CategoryNames must be parallel arrays for the current model, and the category
                // list needs a selection at this point.
                string categoryName = ItemCatalog.LadderTables.CategoryNames[ProjectModel.AppSettings.Model][this.categoryListBox.SelectedIndex];
                this.categoryIndexListBox.Items.Clear();
                if (ResourceStrings.StringTable.Get(0x6fc).Equals(categoryName))
                {
                    this.categoryIndexListBox.Items.AddRange(ItemCatalog.LadderTables.SubItemsForFirstGroup[ProjectModel.AppSettings.Model]);
                }
                else if (ResourceStrings.StringTable.Get(0x704).Equals(categoryName))
                {
                    this.categoryIndexListBox.Items.AddRange(ItemCatalog.LadderTables.SubItemsForSecondGroup[ProjectModel.AppSettings.Model]);
                }
                else if (ResourceStrings.StringTable.Get(0x70e).Equals(categoryName))
                {
                    this.categoryIndexListBox.Items.AddRange(ItemCatalog.LadderTables.SubItemsForThirdGroup[ProjectModel.AppSettings.Model]);
                }
                else if (ResourceStrings.StringTable.Get(0x71a).Equals(categoryName))
                {
                    this.categoryIndexListBox.Items.AddRange(ItemCatalog.LadderTables.SubItemsForFourthGroup[ProjectModel.AppSettings.Model]);
                }
                else
                {
                    this.categoryIndexListBox.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
                }
                // The previous index is kept when it is still in range and its item is not null;
                // otherwise the first entry is selected. For example, index 7 carried over to a
                // list of four entries becomes 0.
                if (((selectedIndex < 0) || (selectedIndex >= this.categoryIndexListBox.Items.Count)) || (this.categoryIndexListBox.Items[selectedIndex] == null))
                {
                    selectedIndex = 0;
                }
                this.categoryIndexListBox.SelectedIndex = selectedIndex;
                this.categoryIndexListBox.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
            }
            if ((sender is ListBox) && (((ListBox) sender) == this.firstFieldListBox))
            {
                this.firstFieldIndexListBox.SelectedIndexChanged -= new EventHandler(this.OnSelectionChanged);
                selectedIndex = this.firstFieldIndexListBox.SelectedIndex;
                // Field codes are looked up by the field list's position, which relies on
                // FieldCodes and FieldLabels being parallel for the current model.
                string fieldCode = ItemCatalog.LadderTables.FieldCodes[ProjectModel.AppSettings.Model][this.firstFieldListBox.SelectedIndex];
                this.firstFieldIndexListBox.Items.Clear();
                if (ResourceStrings.StringTable.Get(0x726).Equals(fieldCode))
                {
                    this.firstFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.FieldValuesFirst);
                }
                else if (ResourceStrings.StringTable.Get(0x732).Equals(fieldCode))
                {
                    this.firstFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.FieldValuesSecond[ProjectModel.AppSettings.Model]);
                }
                else
                {
                    this.firstFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
                }
                if (((selectedIndex < 0) || (selectedIndex >= this.firstFieldIndexListBox.Items.Count)) || (this.firstFieldIndexListBox.Items[selectedIndex] == null))
                {
                    selectedIndex = 0;
                }
                this.firstFieldIndexListBox.SelectedIndex = selectedIndex;
                this.firstFieldIndexListBox.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
            }
            // Same steps as the first field block, applied to the second operand's lists.
            if ((sender is ListBox) && (((ListBox) sender) == this.secondFieldListBox))
            {
                this.secondFieldIndexListBox.SelectedIndexChanged -= new EventHandler(this.OnSelectionChanged);
                selectedIndex = this.secondFieldIndexListBox.SelectedIndex;
                string fieldCode = ItemCatalog.LadderTables.FieldCodes[ProjectModel.AppSettings.Model][this.secondFieldListBox.SelectedIndex];
                this.secondFieldIndexListBox.Items.Clear();
                if (ResourceStrings.StringTable.Get(0x726).Equals(fieldCode))
                {
                    this.secondFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.FieldValuesFirst);
                }
                else if (ResourceStrings.StringTable.Get(0x732).Equals(fieldCode))
                {
                    this.secondFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.FieldValuesSecond[ProjectModel.AppSettings.Model]);
                }
                else
                {
                    this.secondFieldIndexListBox.Items.AddRange(ItemCatalog.LadderTables.EmptyItems);
                }
                if (((selectedIndex < 0) || (selectedIndex >= this.secondFieldIndexListBox.Items.Count)) || (this.secondFieldIndexListBox.Items[selectedIndex] == null))
                {
                    selectedIndex = 0;
                }
                this.secondFieldIndexListBox.SelectedIndex = selectedIndex;
                this.secondFieldIndexListBox.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
            }
        }

        /// <summary>
        /// This helper and the three after it translate in both directions between parallel arrays
        /// for the current model: codes and names for categories, labels and codes for fields. Each
        /// returns an empty string when its input is not found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ToCategoryName(string text)
        {
            string name = "";
            int index = Array.IndexOf<string>(ItemCatalog.LadderTables.CategoryCodes[ProjectModel.AppSettings.Model], text);
            if (index != -1)
            {
                name = ItemCatalog.LadderTables.CategoryNames[ProjectModel.AppSettings.Model][index];
            }
            return name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ToFieldCode(string text)
        {
            string code = "";
            int index = Array.IndexOf<string>(ItemCatalog.LadderTables.FieldLabels[ProjectModel.AppSettings.Model], text);
            if (index != -1)
            {
                code = ItemCatalog.LadderTables.FieldCodes[ProjectModel.AppSettings.Model][index];
            }
            return code;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ToCategoryCode(string text)
        {
            string code = "";
            int index = Array.IndexOf<string>(ItemCatalog.LadderTables.CategoryNames[ProjectModel.AppSettings.Model], text);
            if (index != -1)
            {
                code = ItemCatalog.LadderTables.CategoryCodes[ProjectModel.AppSettings.Model][index];
            }
            return code;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ToFieldLabel(string text)
        {
            string label = "";
            int index = Array.IndexOf<string>(ItemCatalog.LadderTables.FieldCodes[ProjectModel.AppSettings.Model], text);
            if (index != -1)
            {
                label = ItemCatalog.LadderTables.FieldLabels[ProjectModel.AppSettings.Model][index];
            }
            return label;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Order matters here. The lists must be populated and their handlers wired before
            // LoadCellData, because selecting a category or field rebuilds its index list only
            // through OnSelectionChanged. Defaults come last so they fill only what the stored
            // data left empty.
            this.InitializeControls();
            this.LoadCellData();
            this.ApplyDefaultSelections();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnIndexListDrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw handler for categoryIndexListBox. An entry is drawn in crimson when any
            // deserialized cell of the table has a category key with the selected name and an
            // index equal to the entry's position. For example, if one used cell splits to the
            // selected category name and 3, the fourth entry is crimson. The search stops at the
            // first match.
            bool used = false;
            string categoryName = ItemCatalog.LadderTables.CategoryNames[ProjectModel.AppSettings.Model][this.categoryListBox.SelectedIndex];
            for (int k = 0; (k < this.usedCells.Count) && !used; k++)
            {
                if (((this.usedCells[k] != null) && categoryName.Equals(ItemCatalog.LadderTables.SplitKey(this.usedCells[k][ResourceStrings.StringTable.Get(0x5a4)])[0])) && (e.Index == Convert.ToInt32(ItemCatalog.LadderTables.SplitKey(this.usedCells[k][ResourceStrings.StringTable.Get(0x5a4)])[1])))
                {
                    used = true;
                }
            }
            // The default routines draw the background and focus rectangle, so only the text color
            // differs between used and free entries.
            e.DrawBackground();
            e.Graphics.DrawString(((ListBox) sender).Items[e.Index].ToString(), e.Font, used ? Brushes.Crimson : Brushes.Black, e.Bounds);
            e.DrawFocusRectangle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Dictionary<string, string> DeserializeCell(byte[] data)
        {
            // The binder limits which type names the formatter resolves, and any other type stops
            // deserialization with a SerializationException that reaches the constructor. The
            // result is cast to a string dictionary, so any other root type throws
            // InvalidCastException.
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new CellDataBinder();
            MemoryStream stream = new MemoryStream(data);
            Dictionary<string, string> dictionary = (Dictionary<string, string>) formatter.Deserialize(stream);
            stream.Close();
            return dictionary;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose; the base form then
            // releases its own controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The category list and its owner-drawn index list sit in the left
        /// panel, the two operand panels stack on the right, and the bottom panel holds the
        /// preview, the comment box and the buttons. Both value boxes accept at most 7 characters.
        /// OK is the accept button, so Enter runs OnOkClick, and the Load event starts OnFormLoad.
        /// Control names, fonts and texts come from the string table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormLadEdit));
            this.firstOperandPanel = new Panel();
            this.firstFieldListBox = new ListBox();
            this.firstFieldIndexListBox = new ListBox();
            this.firstValueTextBox = new TextBox();
            this.bottomPanel = new Panel();
            this.commentTextBox = new TextBox();
            this.commentLabel = new Label();
            this.instructionLabel = new Label();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.previewTextBox = new TextBox();
            this.instructionPanel = new Panel();
            this.categoryIndexListBox = new ListBox();
            this.categoryListBox = new ListBox();
            this.secondFieldIndexListBox = new ListBox();
            this.secondFieldListBox = new ListBox();
            this.secondValueTextBox = new TextBox();
            this.secondOperandPanel = new Panel();
            this.firstOperandPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.instructionPanel.SuspendLayout();
            this.secondOperandPanel.SuspendLayout();
            base.SuspendLayout();
            this.firstOperandPanel.BorderStyle = BorderStyle.FixedSingle;
            this.firstOperandPanel.Controls.Add(this.firstFieldListBox);
            this.firstOperandPanel.Controls.Add(this.firstFieldIndexListBox);
            this.firstOperandPanel.Controls.Add(this.firstValueTextBox);
            this.firstOperandPanel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.firstOperandPanel.Location = new Point(0x1c0, 12);
            this.firstOperandPanel.Name = ResourceStrings.StringTable.Get(0x73c);
            this.firstOperandPanel.Size = new System.Drawing.Size(400, 0xbc);
            this.firstOperandPanel.TabIndex = 7;
            this.firstFieldListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.firstFieldListBox.FormattingEnabled = true;
            this.firstFieldListBox.ItemHeight = 0x10;
            this.firstFieldListBox.Location = new Point(3, 3);
            this.firstFieldListBox.Name = ResourceStrings.StringTable.Get(0x74c);
            this.firstFieldListBox.Size = new System.Drawing.Size(230, 0x94);
            this.firstFieldListBox.TabIndex = 2;
            this.firstFieldIndexListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.firstFieldIndexListBox.FormattingEnabled = true;
            this.firstFieldIndexListBox.ItemHeight = 0x10;
            this.firstFieldIndexListBox.Location = new Point(0xef, 3);
            this.firstFieldIndexListBox.Name = ResourceStrings.StringTable.Get(0x766);
            this.firstFieldIndexListBox.Size = new System.Drawing.Size(0x9c, 0xb4);
            this.firstFieldIndexListBox.TabIndex = 3;
            this.firstValueTextBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.firstValueTextBox.Location = new Point(3, 0x9a);
            this.firstValueTextBox.MaxLength = 7;
            this.firstValueTextBox.Name = ResourceStrings.StringTable.Get(0x778);
            this.firstValueTextBox.Size = new System.Drawing.Size(230, 0x1a);
            this.firstValueTextBox.TabIndex = 4;
            this.bottomPanel.BorderStyle = BorderStyle.FixedSingle;
            this.bottomPanel.Controls.Add(this.commentTextBox);
            this.bottomPanel.Controls.Add(this.commentLabel);
            this.bottomPanel.Controls.Add(this.instructionLabel);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.previewTextBox);
            this.bottomPanel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 9f);
            this.bottomPanel.Location = new Point(12, 0x18b);
            this.bottomPanel.Name = ResourceStrings.StringTable.Get(0x78a);
            this.bottomPanel.Size = new System.Drawing.Size(0x344, 0x88);
            this.bottomPanel.TabIndex = 6;
            this.commentTextBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.commentTextBox.Location = new Point(0x47, 0x23);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = ResourceStrings.StringTable.Get(0x79a);
            this.commentTextBox.ScrollBars = ScrollBars.Vertical;
            this.commentTextBox.Size = new System.Drawing.Size(760, 0x3e);
            this.commentTextBox.TabIndex = 9;
            this.commentLabel.AutoSize = true;
            this.commentLabel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.commentLabel.Location = new Point(9, 0x26);
            this.commentLabel.Name = ResourceStrings.StringTable.Get(0x2e0);
            this.commentLabel.Size = new System.Drawing.Size(0x38, 0x10);
            this.commentLabel.TabIndex = 12;
            this.commentLabel.Text = ResourceStrings.StringTable.Get(0x7aa);
            this.instructionLabel.AutoSize = true;
            this.instructionLabel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.instructionLabel.Location = new Point(9, 6);
            this.instructionLabel.Name = ResourceStrings.StringTable.Get(0x2a6);
            this.instructionLabel.Size = new System.Drawing.Size(0x38, 0x10);
            this.instructionLabel.TabIndex = 11;
            this.instructionLabel.Text = ResourceStrings.StringTable.Get(0x7b4);
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.cancelButton.Location = new Point(0x2a2, 0x67);
            this.cancelButton.Name = ResourceStrings.StringTable.Get(0x34c);
            this.cancelButton.Size = new System.Drawing.Size(0x4b, 0x1c);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = ResourceStrings.StringTable.Get(0x364);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            this.okButton.FlatStyle = FlatStyle.Flat;
            this.okButton.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.okButton.Location = new Point(0x2f4, 0x67);
            this.okButton.Name = ResourceStrings.StringTable.Get(0x32a);
            this.okButton.Size = new System.Drawing.Size(0x4b, 0x1c);
            this.okButton.TabIndex = 10;
            this.okButton.Text = ResourceStrings.StringTable.Get(0x344);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.previewTextBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.previewTextBox.Location = new Point(0x47, 3);
            this.previewTextBox.Name = ResourceStrings.StringTable.Get(0x7be);
            this.previewTextBox.ReadOnly = true;
            this.previewTextBox.Size = new System.Drawing.Size(760, 0x1a);
            this.previewTextBox.TabIndex = 8;
            this.instructionPanel.BorderStyle = BorderStyle.FixedSingle;
            this.instructionPanel.Controls.Add(this.categoryIndexListBox);
            this.instructionPanel.Controls.Add(this.categoryListBox);
            this.instructionPanel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.instructionPanel.Location = new Point(12, 12);
            this.instructionPanel.Name = ResourceStrings.StringTable.Get(0x7d2);
            this.instructionPanel.Size = new System.Drawing.Size(430, 0x17b);
            this.instructionPanel.TabIndex = 2;
            this.categoryIndexListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.categoryIndexListBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.categoryIndexListBox.FormattingEnabled = true;
            this.categoryIndexListBox.ItemHeight = 0x10;
            this.categoryIndexListBox.Location = new Point(0xd1, 3);
            this.categoryIndexListBox.Name = ResourceStrings.StringTable.Get(0x7e2);
            this.categoryIndexListBox.Size = new System.Drawing.Size(0xd8, 0x174);
            this.categoryIndexListBox.TabIndex = 1;
            this.categoryIndexListBox.DrawItem += new DrawItemEventHandler(this.OnIndexListDrawItem);
            this.categoryListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.categoryListBox.FormattingEnabled = true;
            this.categoryListBox.ItemHeight = 0x10;
            this.categoryListBox.Location = new Point(3, 3);
            this.categoryListBox.Name = ResourceStrings.StringTable.Get(0x7f2);
            this.categoryListBox.Size = new System.Drawing.Size(200, 0x174);
            this.categoryListBox.TabIndex = 0;
            this.secondFieldIndexListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.secondFieldIndexListBox.FormattingEnabled = true;
            this.secondFieldIndexListBox.ItemHeight = 0x10;
            this.secondFieldIndexListBox.Location = new Point(0xef, 3);
            this.secondFieldIndexListBox.Name = ResourceStrings.StringTable.Get(0x806);
            this.secondFieldIndexListBox.Size = new System.Drawing.Size(0x9c, 0xb4);
            this.secondFieldIndexListBox.TabIndex = 6;
            this.secondFieldListBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.secondFieldListBox.FormattingEnabled = true;
            this.secondFieldListBox.ItemHeight = 0x10;
            this.secondFieldListBox.Location = new Point(3, 3);
            this.secondFieldListBox.Name = ResourceStrings.StringTable.Get(0x818);
            this.secondFieldListBox.Size = new System.Drawing.Size(230, 0x94);
            this.secondFieldListBox.TabIndex = 5;
            this.secondValueTextBox.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.secondValueTextBox.Location = new Point(3, 0x9a);
            this.secondValueTextBox.MaxLength = 7;
            this.secondValueTextBox.Name = ResourceStrings.StringTable.Get(0x832);
            this.secondValueTextBox.Size = new System.Drawing.Size(230, 0x1a);
            this.secondValueTextBox.TabIndex = 7;
            this.secondOperandPanel.BorderStyle = BorderStyle.FixedSingle;
            this.secondOperandPanel.Controls.Add(this.secondValueTextBox);
            this.secondOperandPanel.Controls.Add(this.secondFieldListBox);
            this.secondOperandPanel.Controls.Add(this.secondFieldIndexListBox);
            this.secondOperandPanel.Font = new System.Drawing.Font(ResourceStrings.StringTable.Get(0x4de), 12f);
            this.secondOperandPanel.Location = new Point(0x1c0, 0xcb);
            this.secondOperandPanel.Name = ResourceStrings.StringTable.Get(0x844);
            this.secondOperandPanel.Size = new System.Drawing.Size(400, 0xbc);
            this.secondOperandPanel.TabIndex = 8;
            base.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(870, 0x21f);
            base.Controls.Add(this.secondOperandPanel);
            base.Controls.Add(this.firstOperandPanel);
            base.Controls.Add(this.bottomPanel);
            base.Controls.Add(this.instructionPanel);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (System.Drawing.Icon) manager.GetObject(ResourceStrings.StringTable.Get(0x196));
            base.MaximizeBox = false;
            base.Name = ResourceStrings.StringTable.Get(0x854);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.StringTable.Get(0x86e);
            base.Load += new EventHandler(this.OnFormLoad);
            this.firstOperandPanel.ResumeLayout(false);
            this.firstOperandPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.instructionPanel.ResumeLayout(false);
            this.secondOperandPanel.ResumeLayout(false);
            this.secondOperandPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Resolves type names by full name only, ignoring the assembly name. It allows just the
        /// dictionary, its key-value pair and pair array, string, and the runtime type of the
        /// default string comparer; any other name throws.
        /// </summary>
        private sealed class CellDataBinder : SerializationBinder
        {
            private static readonly Type[] AllowedTypes = new Type[]
            {
                typeof(Dictionary<string, string>),
                typeof(KeyValuePair<string, string>),
                typeof(KeyValuePair<string, string>[]),
                typeof(string),
                EqualityComparer<string>.Default.GetType()
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in AllowedTypes)
                {
                    if (type.FullName == typeName)
                    {
                        return type;
                    }
                }
                throw new SerializationException("Unexpected type in cell data: " + typeName);
            }
        }

        /// <summary>
        /// Receives the row and column given to the constructor and the same dictionary instance,
        /// already updated, once OK passes validation.
        /// </summary>
        public interface IEditListener
        {
            void OnFinish(int rowIndex, int columnIndex, Dictionary<string, string> dict);
        }
    }
}
