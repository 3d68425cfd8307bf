using System;

namespace DRATAVIO
{
    /// <summary>
    /// The vehicle types (Master › List › Vehicle Types) of the transport quotation's vehicle type
    /// box. A row keeps who made it and when, and who changed it last and when, as the
    /// quotation's inline add writes it (VTYP100001 onwards).
    /// </summary>
    public partial class frmTptVehicleType : frmMasterBase
    {
        public frmTptVehicleType()
            : base("Vehicle Type", "mVehicleType", "VehTypeCode", "VehicleType", "VTYP", 6, true)
        {
            InitializeComponent();
        }

        protected override void InsertRow()
        {
            InsUpDeleCall(" Insert into mVehicleType (CompId, VehTypeCode, VehicleType, VehTypeUserCode, VehTypeEntryDate, VehTypeModiUserCode, VehTypeModiDate) values (?, ?, ?, ?, ?, '', '1900-01-01') ",
                GeneralClass.CompID, txtCode.Text, txtName.Text.Trim(), GeneralClass.UserCode ?? "", DateTime.Now);
        }

        protected override void UpdateRow()
        {
            InsUpDeleCall(" Update mVehicleType Set VehicleType=?, VehTypeModiUserCode=?, VehTypeModiDate=? Where VehTypeCode=? ",
                txtName.Text.Trim(), GeneralClass.UserCode ?? "", DateTime.Now, txtCode.Text);
        }

        protected override void ValidaInDelete()
        {
            Used("tptQuoteSaleDetail", "QtsVehTypeCode", txtCode.Text, "Quotation");
        }
    }
}
