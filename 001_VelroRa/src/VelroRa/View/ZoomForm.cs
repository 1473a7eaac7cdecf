/*
 * A dialog that lets the user pick a zoom from preset radio buttons or type a percentage between
 * 10 and 400. ShowView clamps the current zoom into that range, stores the fit value as the first
 * preset and shows the dialog modally. The radio buttons and the numeric box keep each other in
 * step: picking a preset sets the number, and any change to the number rechecks whichever preset
 * matches it. OK passes the number to the presenter.
 */
namespace VelroRa.View
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using UI;
    using VelroRa.Core.Presenter;

    public partial class ZoomForm : BaseView, Core.View.IZoomView
    {
        private IZoomPresenter presenter;
        public IZoomPresenter Presenter
        {
            get
            {
                return presenter;
            }
            set
            {
                presenter = value;
            }
        }

        private RadioButton[] optZoom;
        private System.ComponentModel.IContainer components = null;

        public ZoomForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            optZoom = new RadioButton[] { _optZoom_0, _optZoom_1, _optZoom_2, _optZoom_3, _optZoom_4, _optZoom_5, _optZoom_6 };
        }

        private void ZoomForm_Load(object sender, System.EventArgs e)
        {
            // Set the zoom option
            SetZoomOption();
        }

        /// <summary>
        /// Preset percentages in the same order as optZoom. Index 0 is the fit value, which
        /// ShowView overwrites on every call.
        /// </summary>
        private int[] zoomValues = new int[] { 0, 400, 200, 100, 66, 50, 33 };

        /// <summary>
        /// Sets and Shows the current Zoom 
        /// </summary>
        /// <param name="currentZoomFitValue"></param>
        /// <param name="currentZoomValue"></param>
        public void ShowView(int currentZoomFitValue, int currentZoomValue)
        {
            // Clamps into the box's range, since setting Value outside it throws. For example, 500
            // becomes 400 and 5 becomes 10.
            percent.Value = Math.Max(percent.Minimum, Math.Min(percent.Maximum, currentZoomValue));
            zoomValues[0] = currentZoomFitValue;

            this.ShowDialog();
        }

        /// <summary>
        /// Sets the NumericUpDown
        /// </summary>
        private void SetZoomOption()
        {
            for (int i = 0; i < optZoom.Length; i++)
            {
                // Checks only the preset equal to the number and unchecks the rest, so a value
                // such as 75 leaves every button clear.
                optZoom[i].Checked = zoomValues[i] == (int)percent.Value;
            }
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
            this.Presenter.SetZoom(System.Convert.ToInt32(percent.Value));
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Zoom_Changed(object sender, System.EventArgs e)
        {
            // Unchecking a button also fires CheckedChanged; returning when no button is selected
            // leaves the number unchanged.
            if (!RadioButtonHelper.IsRadioButtonSelected(optZoom))
                return;

            RadioButton btnSender = (RadioButton)sender;
            int intIndex = RadioButtonHelper.GetSelectedOptionButtonIndex(optZoom);
            percent.Value = Math.Max(percent.Minimum, Math.Min(percent.Maximum, zoomValues[intIndex]));
        }
        private void percent_ValueChanged(object sender, EventArgs e)
        {
            this.SetZoomOption();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
