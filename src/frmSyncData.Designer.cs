namespace DRATAVIO
{
    partial class frmSyncData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblBillSeries = new System.Windows.Forms.Label();
            this.cbBillSeries = new System.Windows.Forms.ComboBox();
            this.btnUploadStocks = new System.Windows.Forms.Button();
            this.btnSaveBillsFromOnline = new System.Windows.Forms.Button();
            this.btnMerchantBills = new System.Windows.Forms.Button();
            this.btnTaxPerUpdate = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            //
            // lblType
            //
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            //
            // cbType
            //
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(90, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(220, 21);
            this.cbType.TabIndex = 0;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            //
            // lblBillsFrom
            //
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Location = new System.Drawing.Point(330, 15);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "Bills From";
            //
            // dtpBillsFrom
            //
            this.dtpBillsFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsFrom.Location = new System.Drawing.Point(400, 12);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            //
            // lblBillsTo
            //
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Location = new System.Drawing.Point(510, 15);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            //
            // dtpBillsTo
            //
            this.dtpBillsTo.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsTo.Location = new System.Drawing.Point(540, 12);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
            //
            // lblBillSeries
            //
            this.lblBillSeries.AutoSize = true;
            this.lblBillSeries.Location = new System.Drawing.Point(660, 15);
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Text = "Bill Series";
            this.lblBillSeries.Visible = false;
            //
            // cbBillSeries
            //
            this.cbBillSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillSeries.Location = new System.Drawing.Point(730, 12);
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.Size = new System.Drawing.Size(160, 21);
            this.cbBillSeries.TabIndex = 3;
            this.cbBillSeries.Visible = false;
            //
            // btnUploadStocks
            //
            this.btnUploadStocks.Location = new System.Drawing.Point(12, 45);
            this.btnUploadStocks.Name = "btnUploadStocks";
            this.btnUploadStocks.Size = new System.Drawing.Size(120, 25);
            this.btnUploadStocks.TabIndex = 4;
            this.btnUploadStocks.Text = "Upload Stocks";
            this.btnUploadStocks.Visible = false;
            this.btnUploadStocks.Click += new System.EventHandler(this.btnUploadStocks_Click);
            //
            // btnSaveBillsFromOnline
            //
            this.btnSaveBillsFromOnline.Location = new System.Drawing.Point(140, 45);
            this.btnSaveBillsFromOnline.Name = "btnSaveBillsFromOnline";
            this.btnSaveBillsFromOnline.Size = new System.Drawing.Size(120, 25);
            this.btnSaveBillsFromOnline.TabIndex = 5;
            this.btnSaveBillsFromOnline.Text = "Save Bills";
            this.btnSaveBillsFromOnline.Visible = false;
            this.btnSaveBillsFromOnline.Click += new System.EventHandler(this.btnSaveBillsFromOnline_Click);
            //
            // btnMerchantBills
            //
            this.btnMerchantBills.Location = new System.Drawing.Point(268, 45);
            this.btnMerchantBills.Name = "btnMerchantBills";
            this.btnMerchantBills.Size = new System.Drawing.Size(120, 25);
            this.btnMerchantBills.TabIndex = 6;
            this.btnMerchantBills.Text = "Merchant Bills";
            this.btnMerchantBills.Visible = false;
            this.btnMerchantBills.Click += new System.EventHandler(this.btnMerchantBills_Click);
            //
            // btnTaxPerUpdate
            //
            this.btnTaxPerUpdate.Location = new System.Drawing.Point(396, 45);
            this.btnTaxPerUpdate.Name = "btnTaxPerUpdate";
            this.btnTaxPerUpdate.Size = new System.Drawing.Size(120, 25);
            this.btnTaxPerUpdate.TabIndex = 7;
            this.btnTaxPerUpdate.Text = "Update Tax %";
            this.btnTaxPerUpdate.Click += new System.EventHandler(this.btnTaxPerUpdate_Click);
            //
            // btnStart
            //
            this.btnStart.Location = new System.Drawing.Point(524, 45);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 25);
            this.btnStart.TabIndex = 8;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // btnStop
            //
            this.btnStop.Location = new System.Drawing.Point(612, 45);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 25);
            this.btnStop.TabIndex = 9;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            //
            // dgv1
            //
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Location = new System.Drawing.Point(12, 80);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(900, 440);
            this.dgv1.TabIndex = 10;
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // frmSyncData
            //
            this.ClientSize = new System.Drawing.Size(924, 532);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblBillSeries);
            this.Controls.Add(this.cbBillSeries);
            this.Controls.Add(this.btnUploadStocks);
            this.Controls.Add(this.btnSaveBillsFromOnline);
            this.Controls.Add(this.btnMerchantBills);
            this.Controls.Add(this.btnTaxPerUpdate);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.dgv1);
            this.Name = "frmSyncData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Data Upload";
            this.Load += new System.EventHandler(this.frmSyncData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.Label lblBillSeries;
        private System.Windows.Forms.ComboBox cbBillSeries;
        private System.Windows.Forms.Button btnUploadStocks;
        private System.Windows.Forms.Button btnSaveBillsFromOnline;
        private System.Windows.Forms.Button btnMerchantBills;
        private System.Windows.Forms.Button btnTaxPerUpdate;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.DataGridView dgv1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
    }
}
