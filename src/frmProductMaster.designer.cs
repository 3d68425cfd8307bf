namespace DRATAVIO
{
    public partial class frmProductMaster : System.Windows.Forms.Form, ICommon
    {
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;

        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cbMkt;
        private System.Windows.Forms.Label lblMarketing;
        private System.Windows.Forms.TextBox txtPurRate;
        private System.Windows.Forms.Label lblPurRate;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TextBox txtMaxQty;
        private System.Windows.Forms.Label lblMaxQty;
        private System.Windows.Forms.TextBox txtMinQty;
        private System.Windows.Forms.Label lblMinQty;
        private System.Windows.Forms.TextBox txtSaleRate;
        private System.Windows.Forms.TextBox txtProductCode;
        private System.Windows.Forms.Label lblSaleRate;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblProductCode;
        private System.Windows.Forms.ComboBox cbMfg;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txtPackSize;
        private System.Windows.Forms.Label lblPackSize;
        private System.Windows.Forms.TextBox txtQtyInCase;
        private System.Windows.Forms.Label lblQtyInCase;
        private System.Windows.Forms.TextBox txtQtyInBox;
        private System.Windows.Forms.Label lblQtyInBox;
        private System.Windows.Forms.ComboBox cbProdMode;
        private System.Windows.Forms.Label lblProdMode;
        private System.Windows.Forms.TextBox txtRack;
        private System.Windows.Forms.Label lblRack;
        private System.Windows.Forms.ComboBox cbGeneric;
        private System.Windows.Forms.Label lblGeneric;
        private System.Windows.Forms.ComboBox cbTaxMrpType;
        private System.Windows.Forms.ComboBox cbExcise;
        private System.Windows.Forms.Label lblExcise;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.ComboBox cbTaxOn;
        private System.Windows.Forms.ComboBox cbExciseOn;
        private System.Windows.Forms.ComboBox cbExciseMRPType;
        private System.Windows.Forms.Label lblExciseOn;
        private System.Windows.Forms.Label lblTaxOn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblExciseOnSale;
        private System.Windows.Forms.Label lblTaxOnSale;
        private System.Windows.Forms.ComboBox cbExciseOnSale;
        private System.Windows.Forms.ComboBox cbTaxOnSale;
        private System.Windows.Forms.Label lblExciseSale;
        private System.Windows.Forms.ComboBox cbExciseSale;
        private System.Windows.Forms.ComboBox cbTaxMrpTypeSale;
        private System.Windows.Forms.ComboBox cbTaxSale;
        private System.Windows.Forms.Label lblTaxSale;
        private System.Windows.Forms.ComboBox cbExciseMrpTypeSale;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.ComboBox cbUnit2;
        private System.Windows.Forms.ComboBox cbUnit1;
        private System.Windows.Forms.ComboBox cbDivision;
        private System.Windows.Forms.Label lblDivision;
        private System.Windows.Forms.TextBox txtMarginPer;
        private System.Windows.Forms.Label lblMarginPer;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.TextBox txtBLLpl;
        private System.Windows.Forms.GroupBox grbNarcotic;
        private System.Windows.Forms.RadioButton rbtNo;
        private System.Windows.Forms.RadioButton rbtYes;
        private System.Windows.Forms.ComboBox cbSchedule;
        private System.Windows.Forms.Label lblShedule;
        private System.Windows.Forms.TextBox txtMomentFee;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox txtReorderQty;
        private System.Windows.Forms.Label lblReorderQty;
        private System.Windows.Forms.CheckBox chkSerialReqrd;
        private System.Windows.Forms.TextBox txtTarrif;
        private System.Windows.Forms.Label lblTarrif;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbHsnCodes;
        private System.Windows.Forms.TextBox txtShelfLife;
        private System.Windows.Forms.Label lblShelfLife;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox txtDiscPer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearch;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool RealeaseCapture();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
