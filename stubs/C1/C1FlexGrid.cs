// Stand-in for the vendor's grid control (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic and the types
// the code casts it to: C1.Win.C1FlexGrid.C1FlexGridBase,
// C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl), which cannot be had here. Written from this project's callers only: a grid of text cells drawn in
// OnPaint, with a TextBox or ComboBox editor over the current cell, check-box cells and a vertical
// scrollbar. Members set only by designer code for looks are stored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    // 0 (the default) draws no border.
    public enum BorderStyleEnum { FixedSingle = 1 }

    public class ScrollableControl : Control
    {
        private ScrollBars eScrollBars = ScrollBars.Both;
        private BorderStyleEnum eBorderStyle;

        // Only the vertical bar is ever needed: the columns always fit the width.
        public ScrollBars ScrollBars
        {
            get { return eScrollBars; }
            set { eScrollBars = value; PerformLayout(); Invalidate(); }
        }

        public BorderStyleEnum BorderStyle
        {
            get { return eBorderStyle; }
            set { eBorderStyle = value; Invalidate(); }
        }
    }
}

namespace C1.Win.C1FlexGrid
{
    // 0 (the default) draws a focus rectangle around the current cell.
    public enum FocusRectEnum { None = 1 }
    public enum TreeStyleFlags { Complete }

    public class GridTree
    {
        public int Column { get; set; }
        public TreeStyleFlags Style { get; set; }
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int nRow, int nCol) { Row = nRow; Col = nCol; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        // Set by a StartEdit handler, it refuses the edit about to open.
        public bool Cancel { get; set; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int nRow, int nCol) : base(nRow, nCol) { }
    }
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    public class KeyEditEventArgs : RowColEventArgs
    {
        public KeyEditEventArgs(int nRow, int nCol, Keys keyCode) : base(nRow, nCol) { KeyCode = keyCode; }
        public Keys KeyCode { get; private set; }
    }
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    public class C1FlexGridBase : Util.BaseControls.ScrollableControl
    {
        private string[,] psText = new string[2, 2];
        private CellCheckedSettings[,] pCheck = new CellCheckedSettings[2, 2];
        private int nRows = 2, nCols = 2, nFixedRows = 1, nFixedCols = 1;
        private int nRow = -1, nCol = -1;
        private int nTopRow = 1;             // first scrolling row on screen
        private int[] pnContentWidths;       // null when the cell texts changed
        private Color colSel = SystemColors.Highlight;
        private string sComboList = "";

        private readonly TextBox txtEditor = new TextBox();
        private readonly ComboBox cboEditor = new ComboBox();
        private readonly VScrollBar vsbRows = new VScrollBar();
        private readonly Timer tmrClickEdit = new Timer();
        private Control ctlEditor;           // the open editor, null when not editing
        private int nEditRow, nEditCol;
        private bool bCommitting, bSettingScroll;
        private bool bLeaving;               // focus is going elsewhere: closing the editor keeps it there

        protected bool bEditable;
        protected bool bSelectByRow;

        public event RowColEventHandler StartEdit;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler AfterEdit;
        public event KeyEditEventHandler KeyDownEdit;
        public event EventHandler RowColChange;

        public C1FlexGridBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Tree = new GridTree();

            txtEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtEditor.Visible = false;
            cboEditor.DropDownStyle = ComboBoxStyle.DropDownList;
            cboEditor.Visible = false;
            foreach (Control ctl in new Control[] { txtEditor, cboEditor })
            {
                ctl.PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape) e.IsInputKey = true; };
                ctl.KeyDown += SubEditorKeyDown;
                ctl.LostFocus += (s, e) => { bLeaving = true; try { FinishEditing(); } finally { bLeaving = false; } };
            }
            cboEditor.SelectionChangeCommitted += (s, e) => FinishEditing();
            vsbRows.Visible = false;
            vsbRows.ValueChanged += (s, e) =>
            {
                if (bSettingScroll) return;
                FinishEditing();
                nTopRow = nFixedRows + vsbRows.Value;
                Invalidate();
            };
            Controls.Add(txtEditor);
            Controls.Add(cboEditor);
            Controls.Add(vsbRows);

            // A click on the current cell opens the editor once it is clear that no double click follows.
            tmrClickEdit.Interval = SystemInformation.DoubleClickTime;
            tmrClickEdit.Tick += (s, e) => { tmrClickEdit.Stop(); if (Focused) SubStartEdit(null); };
        }

        // ---------------- data ----------------

        public int Rows
        {
            get { return nRows; }
            set { SubResize(value, nCols); }
        }

        public int Cols
        {
            get { return nCols; }
            set { SubResize(nRows, value); }
        }

        public int FixedRows
        {
            get { return nFixedRows; }
            set { nFixedRows = value; nTopRow = nFixedRows; PerformLayout(); Invalidate(); }
        }

        public int FixedCols
        {
            get { return nFixedCols; }
            set { nFixedCols = value; Invalidate(); }
        }

        // Current cell; -1 = none. Setting it commits an open edit, then raises RowColChange.
        public int Row
        {
            get { return nRow; }
            set
            {
                if (value < -1 || value >= nRows) throw new ArgumentOutOfRangeException("Row");
                SubSelect(value, nCol);
            }
        }

        public int Col
        {
            get { return nCol; }
            set
            {
                if (value < -1 || value >= nCols) throw new ArgumentOutOfRangeException("Col");
                SubSelect(nRow, value);
            }
        }

        public string get_TextMatrix(int nR, int nC)
        {
            return psText[nR, nC] ?? "";
        }

        public void set_TextMatrix(int nR, int nC, string sText)
        {
            psText[nR, nC] = sText;
            pnContentWidths = null;
            Invalidate();
        }

        // The cell text as a number; 0 when it is empty or not a number.
        public double get_ValueMatrix(int nR, int nC)
        {
            double dValue;
            return double.TryParse(get_TextMatrix(nR, nC), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dValue) ? dValue : 0;
        }

        // The check box of the current cell (no check box unless set).
        protected CellCheckedSettings eCurrentCheck
        {
            get { return bFctIsCell(nRow, nCol) ? pCheck[nRow, nCol] : 0; }
            set { pCheck[nRow, nCol] = value; pnContentWidths = null; Invalidate(); }
        }

        // Items of the drop-down editor, separated by '|'; "" edits with a text box.
        public string ComboList
        {
            get { return sComboList; }
            set { sComboList = value ?? ""; }
        }

        // The text in the open editor ("" when none is open).
        public string EditText
        {
            get
            {
                if (ctlEditor == txtEditor) return txtEditor.Text;
                if (ctlEditor == cboEditor) return cboEditor.SelectedIndex < 0 ? "" : (string)cboEditor.SelectedItem;
                return "";
            }
            set
            {
                if (ctlEditor == txtEditor) txtEditor.Text = value;
                else if (ctlEditor == cboEditor) cboEditor.SelectedIndex = cboEditor.Items.IndexOf(value);
            }
        }

        // Commits the open edit: ValidateEdit, the cell is written, the editor closes, AfterEdit.
        public void FinishEditing()
        {
            if (ctlEditor == null || bCommitting) return;
            bCommitting = true;
            try
            {
                // A Cancel set by a ValidateEdit handler is never read here, so the editor text is
                // always written and the editor closes. In the real grid, setting Cancel in
                // ValidateEdit rejects the edit and keeps the editor open.
                ValidateEdit?.Invoke(this, new ValidateEditEventArgs(nEditRow, nEditCol));
                set_TextMatrix(nEditRow, nEditCol, EditText);
                SubCloseEditor();
            }
            finally { bCommitting = false; }
            AfterEdit?.Invoke(this, new RowColEventArgs(nEditRow, nEditCol));
        }

        // ---------------- looks ----------------

        public Color BackColorSel { get { return colSel; } set { colSel = value; Invalidate(); } }
        public Color ForeColorSel { get; set; } = SystemColors.HighlightText;
        public Color BackColorBkg { get; set; } = SystemColors.Window;
        public Color BackColorAlternate { get; set; } = Color.Empty;
        public Color GridColorFixed { get; set; } = SystemColors.ControlDark;
        /// <summary>
        /// SheetBorder, TreeColor, Tree, the two node pictures and OutlineCol are only stored and
        /// draw nothing here. The real grid uses them to paint the sheet border and the outline
        /// tree.
        /// </summary>
        public Color SheetBorder { get; set; }
        public Color TreeColor { get; set; }
        public bool ExtendLastCol { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public GridTree Tree { get; private set; }
        public Image NodeOpenPicture { get; set; }
        public Image NodeClosedPicture { get; set; }
        public int OutlineCol { get; set; }
        /// <summary>
        /// ColumnInfo and StyleInfo are only stored strings here. The real grid reads them to apply
        /// column and style settings.
        /// </summary>
        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }

        // ---------------- internals ----------------

        private int nRowHeight { get { return Font.Height + 5; } }

        private int nVisibleRows { get { return Math.Max(1, (ClientSize.Height - nFixedRows * nRowHeight) / nRowHeight); } }

        private bool bFctIsCell(int nR, int nC)
        {
            return nR >= 0 && nR < nRows && nC >= 0 && nC < nCols;
        }

        private void SubResize(int nNewRows, int nNewCols)
        {
            FinishEditing();
            string[,] psNew = new string[nNewRows, nNewCols];
            CellCheckedSettings[,] pNew = new CellCheckedSettings[nNewRows, nNewCols];
            for (int r = 0; r < Math.Min(nRows, nNewRows); r++)
                for (int c = 0; c < Math.Min(nCols, nNewCols); c++)
                {
                    psNew[r, c] = psText[r, c];
                    pNew[r, c] = pCheck[r, c];
                }
            psText = psNew;
            pCheck = pNew;
            nRows = nNewRows;
            nCols = nNewCols;
            pnContentWidths = null;
            PerformLayout();
            Invalidate();
            // The current cell stays inside the grid.
            int nR = nRow < nRows ? nRow : (nRows - 1 >= nFixedRows ? nRows - 1 : -1);
            int nC = nCol < nCols ? nCol : nCols - 1;
            SubSelect(nR, nC);
        }

        private void SubSelect(int nR, int nC)
        {
            if (nR == nRow && nC == nCol) return;
            FinishEditing();
            nRow = nR;
            nCol = nC;
            if (nRow >= nFixedRows)
            {
                if (nRow < nTopRow) nTopRow = nRow;
                else if (nRow >= nTopRow + nVisibleRows) nTopRow = nRow - nVisibleRows + 1;
                SubUpdateScrollBar();
            }
            Invalidate();
            RowColChange?.Invoke(this, EventArgs.Empty);
        }

        private void SubUpdateScrollBar()
        {
            int nScrollRows = nRows - nFixedRows;
            nTopRow = Math.Max(nFixedRows, Math.Min(nTopRow, nRows - nVisibleRows));
            bool bShow = (ScrollBars & ScrollBars.Vertical) != 0 && nScrollRows > nVisibleRows;
            bSettingScroll = true;
            vsbRows.Visible = bShow;
            if (bShow)
            {
                vsbRows.Bounds = new Rectangle(ClientSize.Width - vsbRows.Width, 0, vsbRows.Width, ClientSize.Height);
                vsbRows.Maximum = nScrollRows - 1;
                vsbRows.LargeChange = nVisibleRows;
                vsbRows.Value = nTopRow - nFixedRows;
            }
            bSettingScroll = false;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            SubUpdateScrollBar();
            base.OnLayout(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            pnContentWidths = null;
            base.OnFontChanged(e);
            PerformLayout();
        }

        // Column widths: each fits its widest text; the widest column gives way when they do not
        // fit, and the last column takes up the rest when ExtendLastCol is set.
        private int[] pnFctColumnWidths()
        {
            if (pnContentWidths == null)
            {
                pnContentWidths = new int[nCols];
                for (int c = 0; c < nCols; c++)
                {
                    int nWidth = 8;
                    for (int r = 0; r < nRows; r++)
                    {
                        int nText = string.IsNullOrEmpty(psText[r, c]) ? 0 : TextRenderer.MeasureText(psText[r, c], Font).Width;
                        if (pCheck[r, c] != 0) nText += 19;
                        if (nText > 0) nWidth = Math.Max(nWidth, Math.Max(nText + 8, 40));
                    }
                    pnContentWidths[c] = nWidth;
                }
            }
            int[] pnWidths = (int[])pnContentWidths.Clone();
            if (nCols == 0) return pnWidths;
            int nAvailable = ClientSize.Width - (vsbRows.Visible ? vsbRows.Width : 0);
            int nSum = 0, nWidest = 0;
            for (int c = 0; c < nCols; c++)
            {
                nSum += pnWidths[c];
                if (pnWidths[c] > pnWidths[nWidest]) nWidest = c;
            }
            if (nSum > nAvailable) pnWidths[nWidest] = Math.Max(30, pnWidths[nWidest] - (nSum - nAvailable));
            else if (ExtendLastCol) pnWidths[nCols - 1] += nAvailable - nSum;
            return pnWidths;
        }

        private Rectangle rcFctCell(int nR, int nC, int[] pnWidths)
        {
            int nX = 0;
            for (int c = 0; c < nC; c++) nX += pnWidths[c];
            int nY = nR < nFixedRows ? nR * nRowHeight : (nFixedRows + nR - nTopRow) * nRowHeight;
            return new Rectangle(nX, nY, pnWidths[nC], nRowHeight);
        }

        private bool bFctHitTest(Point pt, out int nR, out int nC)
        {
            int[] pnWidths = pnFctColumnWidths();
            nR = pt.Y / nRowHeight;
            if (nR >= nFixedRows) nR = nTopRow + nR - nFixedRows;
            nC = -1;
            for (int c = 0, nX = 0; c < nCols; nX += pnWidths[c], c++)
                if (pt.X >= nX && pt.X < nX + pnWidths[c]) nC = c;
            return nR < nRows && nC >= 0 && pt.X < ClientSize.Width - (vsbRows.Visible ? vsbRows.Width : 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColorBkg);
            int[] pnWidths = pnFctColumnWidths();
            int nRight = ClientSize.Width - (vsbRows.Visible ? vsbRows.Width : 0);
            using (Pen penGrid = new Pen(Color.LightGray))
            using (Pen penFixed = new Pen(GridColorFixed))
            {
                for (int r = 0; r < nRows; r++)
                {
                    if (r >= nFixedRows && r < nTopRow) continue;
                    for (int c = 0; c < nCols; c++)
                    {
                        Rectangle rc = rcFctCell(r, c, pnWidths);
                        if (rc.Top >= ClientSize.Height) break;
                        rc.Width = Math.Min(rc.Width, nRight - rc.Left);
                        if (rc.Width <= 0) break;
                        bool bFixed = r < nFixedRows || c < nFixedCols;
                        bool bSel = !bFixed && r == nRow && (bSelectByRow || c == nCol);
                        Color colBack = bFixed ? SystemColors.Control : bSel ? colSel
                            : ((r - nFixedRows) % 2 == 1 && !BackColorAlternate.IsEmpty ? BackColorAlternate : BackColor);
                        using (SolidBrush br = new SolidBrush(colBack)) g.FillRectangle(br, rc);
                        Pen pen = bFixed ? penFixed : penGrid;
                        g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                        Rectangle rcText = new Rectangle(rc.Left + 2, rc.Top, rc.Width - 4, rc.Height);
                        if (pCheck[r, c] != 0)
                        {
                            ControlPaint.DrawCheckBox(g, rc.Left + 3, rc.Top + (rc.Height - 13) / 2, 13, 13,
                                ButtonState.Flat | (pCheck[r, c] == CellCheckedSettings.flexChecked ? ButtonState.Checked : ButtonState.Normal));
                            rcText = new Rectangle(rc.Left + 19, rc.Top, rc.Width - 21, rc.Height);
                        }
                        TextRenderer.DrawText(g, get_TextMatrix(r, c), Font, rcText, bSel ? ForeColorSel : ForeColor,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                        if (Focused && r == nRow && c == nCol && FocusRect != FocusRectEnum.None)
                            ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
                    }
                }
            }
            if (BorderStyle == Util.BaseControls.BorderStyleEnum.FixedSingle)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        // Mono raises Enter again when the grid's own editor takes the focus: the grid was not left.
        protected override void OnEnter(EventArgs e)
        {
            if (ctlEditor == null) base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            bLeaving = true;
            try { base.OnLeave(e); }
            finally { bLeaving = false; }
        }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---------------- editing ----------------

        private void SubStartEdit(string sTyped)
        {
            if (ctlEditor != null || !bEditable || nRow < nFixedRows || nCol < nFixedCols || !bFctIsCell(nRow, nCol)
                || pCheck[nRow, nCol] != 0) return;
            RowColEventArgs pArgs = new RowColEventArgs(nRow, nCol);
            StartEdit?.Invoke(this, pArgs);
            if (pArgs.Cancel) return;

            nEditRow = nRow;
            nEditCol = nCol;
            Rectangle rc = rcFctCell(nRow, nCol, pnFctColumnWidths());
            if (sComboList.Length > 0)
            {
                cboEditor.Items.Clear();
                cboEditor.Items.AddRange(sComboList.Split('|'));
                cboEditor.Font = Font;
                cboEditor.Bounds = rc;
                cboEditor.SelectedIndex = cboEditor.Items.IndexOf(get_TextMatrix(nRow, nCol));
                ctlEditor = cboEditor;
            }
            else
            {
                txtEditor.Font = Font;
                txtEditor.Text = sTyped ?? get_TextMatrix(nRow, nCol);
                txtEditor.Bounds = new Rectangle(rc.Left + 2, rc.Top + (rc.Height - txtEditor.Height) / 2, rc.Width - 4, txtEditor.Height);
                ctlEditor = txtEditor;
            }
            ctlEditor.Visible = true;
            ctlEditor.Focus();
            if (ctlEditor == txtEditor)
            {
                if (sTyped != null) txtEditor.Select(txtEditor.Text.Length, 0);
                else txtEditor.SelectAll();
            }
        }

        // Closes the editor without writing the cell.
        private void SubCloseEditor()
        {
            Control ctl = ctlEditor;
            ctlEditor = null;
            if (ctl.ContainsFocus && !bLeaving) Focus();
            ctl.Visible = false;
            Invalidate();
        }

        private void SubEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (ctlEditor == null) return;
            KeyDownEdit?.Invoke(this, new KeyEditEventArgs(nEditRow, nEditCol, e.KeyCode));
            if (ctlEditor != null)
            {
                if (e.KeyCode == Keys.Return) FinishEditing();
                else if (e.KeyCode == Keys.Escape) SubCloseEditor();
                else if (ctlEditor == txtEditor && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                    SubMoveBy(e.KeyCode == Keys.Up ? -1 : 1, 0);
                else return;
            }
            // The editor closed: the key is used up.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void SubToggleCheck()
        {
            if (!bEditable) return;
            pCheck[nRow, nCol] = pCheck[nRow, nCol] == CellCheckedSettings.flexChecked ? CellCheckedSettings.flexUnchecked : CellCheckedSettings.flexChecked;
            Invalidate();
            AfterEdit?.Invoke(this, new RowColEventArgs(nRow, nCol));
        }

        private void SubMoveBy(int nDRows, int nDCols)
        {
            if (nRows <= nFixedRows || nCols <= nFixedCols) return;
            int nR = nRow < nFixedRows ? nFixedRows : Math.Max(nFixedRows, Math.Min(nRows - 1, nRow + nDRows));
            int nC = nCol < nFixedCols ? nFixedCols : Math.Max(nFixedCols, Math.Min(nCols - 1, nCol + nDCols));
            SubSelect(nR, nC);
        }

        // ---------------- keyboard and mouse ----------------

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: case Keys.Return:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Up: SubMoveBy(-1, 0); break;
                case Keys.Down: SubMoveBy(1, 0); break;
                case Keys.PageUp: SubMoveBy(-nVisibleRows, 0); break;
                case Keys.PageDown: SubMoveBy(nVisibleRows, 0); break;
                case Keys.Home: SubMoveBy(-nRows, 0); break;
                case Keys.End: SubMoveBy(nRows, 0); break;
                case Keys.Left: SubMoveBy(0, -1); break;
                case Keys.Right: SubMoveBy(0, 1); break;
                case Keys.F2: SubStartEdit(null); break;
                default: return;
            }
            e.Handled = true;
        }

        // KeyPress handlers run first; a KeyChar of '\0' leaves the key to them.
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || e.KeyChar == '\0' || char.IsControl(e.KeyChar)) return;
            if (e.KeyChar == ' ' && bFctIsCell(nRow, nCol) && pCheck[nRow, nCol] != 0) SubToggleCheck();
            else SubStartEdit(e.KeyChar.ToString());
            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            tmrClickEdit.Stop();
            if (!Focused) Focus();
            FinishEditing();
            base.OnMouseDown(e);
            int nR, nC;
            if (e.Button != MouseButtons.Left || !bFctHitTest(e.Location, out nR, out nC)) return;
            if (nR < nFixedRows || nC < nFixedCols) return;
            // The second click of a double click only selects; DoubleClick follows with Row set.
            bool bWasCurrent = nR == nRow && nC == nCol;
            SubSelect(nR, nC);
            if (e.Clicks > 1 || nRow != nR || nCol != nC) return;
            if (pCheck[nR, nC] != 0) SubToggleCheck();
            else if (bWasCurrent && bEditable) tmrClickEdit.Start();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            FinishEditing();
            nTopRow -= e.Delta / 120 * 3;
            SubUpdateScrollBar();
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tmrClickEdit.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace C1.Win.C1FlexGrid.Classic
{
    public enum AllowUserResizeSettings { flexResizeNone }
    public enum AutoSizeSettings { flexAutoSizeRowHeight }
    // 0 (the default): not editable.
    public enum EditableSettings { flexEDKbdMouse = 2 }
    public enum ExplorerBarSettings { flexExNone }
    public enum OutlineBarSettings { flexOutlineBarComplete = 1 }
    // 0 (the default) highlights the current cell only.
    public enum SelModeSettings { flexSelectionByRow = 1 }
    // 0 (the default): the cell has no check box.
    public enum CellCheckedSettings { flexChecked = 1, flexUnchecked = 2 }

    public class C1FlexGridClassic : C1FlexGridBase, ISupportInitialize
    {
        private EditableSettings eEditable;
        private SelModeSettings eSelectionMode;

        // Typing, F2 or a click on the current cell opens the editor.
        public EditableSettings Editable
        {
            get { return eEditable; }
            // Only flexEDKbdMouse turns editing on. A value of 1, which in the real grid allows
            // editing from the keyboard, leaves this grid read-only.
            set { eEditable = value; bEditable = value == EditableSettings.flexEDKbdMouse; }
        }

        public SelModeSettings SelectionMode
        {
            get { return eSelectionMode; }
            // Only flexSelectionByRow changes the highlight, and the user can select just one cell
            // or row at a time. The real grid also has free-range, by-column and list-box
            // selection modes.
            set { eSelectionMode = value; bSelectByRow = value == SelModeSettings.flexSelectionByRow; Invalidate(); }
        }

        // Setting it gives the current cell a check box; a click or Space toggles it and raises AfterEdit.
        public CellCheckedSettings CellChecked
        {
            get { return eCurrentCheck; }
            set { eCurrentCheck = value; }
        }

        /// <summary>
        /// These six properties are only stored and change nothing here. In the real grid they
        /// govern user resizing, automatic sizing, search as you type, the explorer bar and the
        /// outline bar.
        /// </summary>
        public AllowUserResizeSettings AllowUserResizing { get; set; }
        public bool AutoResize { get; set; }
        public double AutoSearchDelay { get; set; }
        public AutoSizeSettings AutoSizeMode { get; set; }
        public ExplorerBarSettings ExplorerBar { get; set; }
        public OutlineBarSettings OutlineBar { get; set; }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); Invalidate(); }
    }
}
