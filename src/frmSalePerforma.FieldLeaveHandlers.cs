/*
 * Handles key and focus events on a proforma sale form. Enter moves focus to the next field,
 * numeric boxes accept only digits and control keys, and blank boxes are reset to a default when
 * focus leaves. When the rate box loses focus, the rate is checked against the product ledger cost
 * and minimum margin. A changed invoice date is copied to the other dates unless StatusCheck is
 * true.
 */
using System;
using System.Windows.Forms;

namespace DRATAVIO
{
	public partial class frmSalePerforma : System.Windows.Forms.Form, ICommon
	{
		private void txtProductCase_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				// Enter goes to the first usable field in this order: tax, second rate, discount,
				// then remark.
				if(cbProductTax.Enabled)
					cbProductTax.Focus();
				else if(txtRate2.Visible)
					txtRate2.Focus();
				else if(txtDiscInRs.Visible)
					txtDiscInRs.Focus();
				else
					txtProdRemark1.Focus();
			}

			// Enter reaches this check too, but '\r' is a control character, so it is not
			// suppressed.
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;

		}

		private void txtProductCase_Leave(object sender, System.EventArgs e)
		{
			// A blank case count becomes 1, while the other numeric boxes default to 0.
			if(txtProductCase.Text.Trim()=="")
				txtProductCase.Text="1";
		}

		private void txtSno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
				txtInvoice.Focus();

			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		private void txtRate_Leave(object sender, System.EventArgs e)
		{
			// Any exception, such as a rate that doesn't parse, is swallowed, so no warning
			// appears.
			try
			{
				if(txtRate.Text.Trim()=="")
					txtRate.Text = "0";

				// Single quotes are doubled because these values are spliced into SQL string
				// literals; a null CodePrd becomes empty.
				string SafeCodePrd = (CodePrd ?? "").Replace("'", "''");
				string SafeBatchNo = txtBatchNo.Text.Replace("'", "''");
				float PrdCost = Convert.ToSingle(GeneralClass.FindCode("Select Max(PrdlCost) as Cost from tProductLedger Where PrdlPrdCode='" + SafeCodePrd + "' and PrdlBatchNo='" + SafeBatchNo + "' ","tProductLedger"));
				float MinMarPer = Convert.ToSingle(GeneralClass.FindCode("Select MinMarginPer from mProduct Where PrdCode='" + SafeCodePrd + "' ","mProduct"));
				// Example: cost 100 with a 10 percent minimum margin gives 100 + 100*10/100 = 110.
				float LowestRateWithMargin = PrdCost + PrdCost * MinMarPer/100;

				// Loss is checked first, so a rate below cost shows only the loss warning, not the
				// margin warning.
				if(Convert.ToSingle(txtRate.Text) < PrdCost)
				{
					MessageBox.Show("Sale on Loss your, Cost = " + Math.Round(PrdCost,2).ToString(),"Warning",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}	
				else if(Convert.ToSingle(txtRate.Text) < LowestRateWithMargin)
				{
					MessageBox.Show(" Margin Loss (Cost + Margin) = " + Math.Round(LowestRateWithMargin,2).ToString(),"Warning",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
			catch(Exception)
			{
			}
		}

		private void txtDisc_Leave(object sender, System.EventArgs e)
		{
			if(txtDisc.Text.Trim()=="")
				txtDisc.Text = "0";
		}

		private void txtMRP_Leave(object sender, System.EventArgs e)
		{
			if(txtMRP.Text.Trim()=="")
				txtMRP.Text="0";
		}

		private void txtReturnAmt_Leave(object sender, System.EventArgs e)
		{
			if(txtReturnAmt.Text.Trim()=="")
				txtReturnAmt.Text="0";
		}

		private void txtRound_Leave(object sender, System.EventArgs e)
		{
			if(txtRound.Text.Trim()=="")
				txtRound.Text="0";
		}

		private void txtCase_Leave(object sender, System.EventArgs e)
		{
			if(txtCase.Text.Trim()=="")
				txtCase.Text="0";
		}

		private void dtpInvoiceDate_ValueChanged(object sender, System.EventArgs e)
		{
			// Order, challan and LR dates follow the invoice date only while StatusCheck is false.
			if(StatusCheck==false)
			{
				dtpOrderDate.Value=dtpInvoiceDate.Value;	
				dtpChallanDate.Value = dtpInvoiceDate.Value;
				dtpLRDate.Value = dtpInvoiceDate.Value;
			}
		}

		private void txtDueDays_Leave(object sender, System.EventArgs e)
		{
			if(txtDueDays.Text.Trim()=="")
				txtDueDays.Text = "0";
		}

		private void txtDueDays_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// (char)Keys.Enter is '\r', the same test the other KeyPress handlers use.
			if(e.KeyChar==(char)Keys.Enter)
				txtRemarks.Focus();
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		private void txtDeleveryTerms_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Return)
				txtExciseTerms.Focus();
		}

		private void txtExciseTerms_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Return)
				cbExtra.Focus();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}   
}
