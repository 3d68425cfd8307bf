namespace DRATAVIO
{
    /// <summary>
    /// The modes of transport (Master › List › Mode of Transport: road, rail, air …) of the GR
    /// booking's mode box.
    /// </summary>
    public partial class frmTransportMode : frmMasterBase
    {
        public frmTransportMode()
            : base("Mode of Transport", "mModeOfTransport", "MotCode", "MotName", "MOT", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("tptBookingDocket", "DocMotCode", txtCode.Text, "G.R. Booking");
        }
    }
}
