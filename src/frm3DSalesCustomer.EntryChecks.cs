/*
 * Checks and adds code/price entries to the current-entry grid (dgvCurrent), and fills the
 * sales-list grid (dgvLst). Each entry comes from txtCode and txtPrice. AddCurrentListForCustomer
 * asks CheckCodePriceIsEnough or GetCodeEnoughPrice how much may be entered. Those in turn read
 * dgvBlock, dgvHot, dgvLedger and dgvCurrent through the lookup helpers, together with the form
 * field limit, customer settings and User/Globals units. A price written as "a/b" is split: the
 * first part applies to the typed code and the second to the other codes that GetDetail returns.
 * CheckAvalAmount compares against AvalBalance, which the parameterless GetSumAmountCurrentList
 * recomputes from the current list.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
namespace jalbeRix
{
	public partial class frm3DSalesCustomer : Form
	{
		#region Button Events
		// ------- Button Events -----------

		void AddCurrentListForCustomer(bool PlaySound = true)
		{
			// Adds one or more rows to dgvCurrent, capping each row's price by what the limit
			// checks allow. With a split price, each code from GetDetail(code + "R") is capped
			// separately. A plain price that passes CheckCodePriceIsEnough becomes a single row at
			// the typed price. Otherwise the entry falls back to capped rows, per expanded code or
			// for the single code. The placeholder row object is replaced by the grid row that was
			// actually added.
			DataGridViewRow row = new DataGridViewRow();
			int rowcount = 0;

			// The quantity multiplies the amount only on single-row paths; expanded paths write
			// one row per code instead.
			int qty = D3Utility.GetQty(txtCode.Text);
			string code = txtCode.Text;
			string oldprice = txtPrice.Text;
			int indx = oldprice.IndexOf('/');
			// The slash must come after at least one character; a slash in first position is
			// handled as a plain price.
			if (indx > 0)
			{
				string price1 = oldprice.Substring(0, indx);
				string price2 = oldprice.Substring(indx + 1);
				string[] codes;
				string codeR = code + "R";
				// The typed code itself is capped from price1 and every other returned code from
				// price2. For example, code "123" with "100/50" caps "123" against 100 and the
				// rest against 50.
				codes = D3Utility.GetDetail(codeR);

				foreach (string dcode in codes)
				{
					double avalprice = 0;
					if (dcode == code)
					{
						avalprice = GetCodeEnoughPrice(dcode, double.Parse(price1));
					}
					else
					{
						avalprice = GetCodeEnoughPrice(dcode, double.Parse(price2));
					}
					// A cap of zero or less means the code is blocked, has no headroom, or is
					// below the minimum unit; no row is added for it.
					if (avalprice > 0)
					{
						dgvCurrent.Rows.Add();
						rowcount = dgvCurrent.Rows.Count;
						row = dgvCurrent.Rows[rowcount - 1];

						// Row colour alternates by parity of the row count after the add, so the
						// first row (count 1) gets the first colour.
						int r = rowcount % 2;
						if (r == 1)
						{
							row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
						}
						else
						{
							row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
						}
						// Expanded rows show the raw code as description, and amount equals the
						// capped price because each code is its own row.
						row.Cells["colCurrentSrNo"].Value = rowcount;
						row.Cells["colCurrentCode"].Value = dcode;
						row.Cells["colCurrentCodeDesc"].Value = dcode;
						row.Cells["colCurrentPrice"].Value = avalprice;
						row.Cells["colCurrentAmount"].Value = avalprice;
						row.Cells["colCurrentCommission"].Value = customer.Commission;
						row.Cells["colCurrentFactor"].Value = customer.Factor;
						row.Cells["colCurrentAction"].Value = "X";
					}

				}
			}
			else
			{
				// The full price fits every code, so the typed price is used unchanged. Amount =
				// qty × price, e.g. 6 × 100 = 600.
				if (CheckCodePriceIsEnough())
				{
					dgvCurrent.Rows.Add();
					rowcount = dgvCurrent.Rows.Count;
					row = dgvCurrent.Rows[rowcount - 1];

					int r = rowcount % 2;
					if (r == 1)
					{
						row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
					}
					else
					{
						row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
					}
					row.Cells["colCurrentSrNo"].Value = rowcount;
					row.Cells["colCurrentCode"].Value = txtCode.Text;
					row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(txtCode.Text);
					row.Cells["colCurrentPrice"].Value = txtPrice.Text;
					row.Cells["colCurrentAmount"].Value = qty * double.Parse(txtPrice.Text);
					row.Cells["colCurrentCommission"].Value = customer.Commission;
					row.Cells["colCurrentFactor"].Value = customer.Factor;
					row.Cells["colCurrentAction"].Value = "X";
					if (PlaySound)
					{
						Sounds.PlayCorrect();
					}
				}
				else
				{
					// pert is the user's D3 percentage, or 100 when that setting is not positive.
					double pert = 100;
					double customerpert = User.UserD3Per;
					bool includehot = false;
					if (customerpert > 0)
					{
						pert = customerpert;
					}
					// When qty is below pert, hot limits apply to each expanded code. When qty
					// reaches pert, hot codes are capped only by the general limit. For example,
					// with pert 100 and qty 6, hot limits apply.
					if (qty > 1)
					{
						string[] codes = D3Utility.GetDetail(txtCode.Text);
						foreach (string dcode in codes)
						{
							if (qty >= 1 && qty < pert)
							{
								includehot = true;
							}
							else
							{
								includehot = false;
							}
							double avalprice = 0;
							avalprice = GetCodeEnoughPrice(dcode, double.Parse(txtPrice.Text), includehot);
							if (avalprice > 0)
							{
								dgvCurrent.Rows.Add();
								rowcount = dgvCurrent.Rows.Count;
								row = dgvCurrent.Rows[rowcount - 1];

								int r = rowcount % 2;
								if (r == 1)
								{
									row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
								}
								else
								{
									row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
								}
								row.Cells["colCurrentSrNo"].Value = rowcount;
								row.Cells["colCurrentCode"].Value = dcode;
								row.Cells["colCurrentCodeDesc"].Value = dcode;
								row.Cells["colCurrentPrice"].Value = avalprice;
								row.Cells["colCurrentAmount"].Value = avalprice;
								row.Cells["colCurrentCommission"].Value = customer.Commission;
								row.Cells["colCurrentFactor"].Value = customer.Factor;
								row.Cells["colCurrentAction"].Value = "X";
							}
						}
					}
					else
					{
						// A single code is capped once, and its amount is qty × cap.
						double avalprice = GetCodeEnoughPrice(code, double.Parse(txtPrice.Text));
						if (avalprice > 0)
						{
							dgvCurrent.Rows.Add();
							rowcount = dgvCurrent.Rows.Count;
							row = dgvCurrent.Rows[rowcount - 1];

							int r = rowcount % 2;
							if (r == 1)
							{
								row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
							}
							else
							{
								row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
							}
							row.Cells["colCurrentSrNo"].Value = rowcount;
							row.Cells["colCurrentCode"].Value = txtCode.Text;
							row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(txtCode.Text);
							row.Cells["colCurrentPrice"].Value = avalprice;
							row.Cells["colCurrentAmount"].Value = qty * avalprice;
							row.Cells["colCurrentCommission"].Value = customer.Commission;
							row.Cells["colCurrentFactor"].Value = customer.Factor;
							row.Cells["colCurrentAction"].Value = "X";
						}
					}
					// This sound plays whenever the fallback path runs, whether or not a row was
					// added.
					if (PlaySound)
					{
						Sounds.PlayOver();
					}
				}
			}

			// With no rows the index is -1, which EnsureVisibleRow's range check ignores.
			EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
			dgvCurrent.Refresh();
		}
		void AddCurrentList()
		{
			// Adds rows without any block, hot or limit checks. A split price writes price1 for
			// the typed code and price2 for every other code from GetDetail(code + "R").
			DataGridViewRow row = new DataGridViewRow();
			int rowcount = 0;

			int qty = D3Utility.GetQty(txtCode.Text);
			string code = txtCode.Text;
			string oldprice = txtPrice.Text;
			int indx = oldprice.IndexOf('/');
			if (indx > 0)
			{
				string price1 = oldprice.Substring(0, indx);
				string price2 = oldprice.Substring(indx + 1);
				string[] codes;
				string codeR = code + "R";
				codes = D3Utility.GetDetail(codeR);

				foreach (string dcode in codes)
				{
					dgvCurrent.Rows.Add();
					rowcount = dgvCurrent.Rows.Count;
					row = dgvCurrent.Rows[rowcount - 1];

					int r = rowcount % 2;
					if (r == 1)
					{
						row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
					}
					else
					{
						row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
					}
					row.Cells["colCurrentSrNo"].Value = rowcount;
					row.Cells["colCurrentCode"].Value = dcode;
					row.Cells["colCurrentCodeDesc"].Value = dcode;
					if (dcode == code)
					{
						row.Cells["colCurrentPrice"].Value = double.Parse(price1);
						row.Cells["colCurrentAmount"].Value = double.Parse(price1);
					}
					else
					{
						row.Cells["colCurrentPrice"].Value = double.Parse(price2);
						row.Cells["colCurrentAmount"].Value = double.Parse(price2);
					}
					row.Cells["colCurrentCommission"].Value = customer.Commission;
					row.Cells["colCurrentFactor"].Value = customer.Factor;
					row.Cells["colCurrentAction"].Value = "X";
				}
			}
			else
			{
				dgvCurrent.Rows.Add();
				rowcount = dgvCurrent.Rows.Count;
				row = dgvCurrent.Rows[rowcount - 1];

				int r = rowcount % 2;
				if (r == 1)
				{
					row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
				}
				else
				{
					row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
				}
				row.Cells["colCurrentSrNo"].Value = rowcount;
				row.Cells["colCurrentCode"].Value = txtCode.Text;
				row.Cells["colCurrentCodeDesc"].Value = D3Utility.GetDesc(txtCode.Text);
				row.Cells["colCurrentPrice"].Value = txtPrice.Text;
				// The amount uses int.Parse, so the price text must be a whole number on this
				// path.
				row.Cells["colCurrentAmount"].Value = qty * int.Parse(txtPrice.Text);
				row.Cells["colCurrentCommission"].Value = customer.Commission;
				row.Cells["colCurrentFactor"].Value = customer.Factor;
				row.Cells["colCurrentAction"].Value = "X";
			}

			EnsureVisibleRow(dgvCurrent, dgvCurrent.Rows.Count - 1);
			dgvCurrent.Refresh();
		}
		void AddLstGridRow(LstGridDetail rowdata, int r, int i)
		{
			// Appends one detail row to dgvLst. The caller picks the colour through r (1 gives the
			// first colour, anything else the second) and the serial number through i. The code
			// column shows GetDesc of the stored code.
			DataGridViewRow row = new DataGridViewRow();
			dgvLst.Rows.Add();
			int rcount = 0;
			rcount = dgvLst.Rows.Count;
			row = dgvLst.Rows[rcount - 1];
			if (r == 1)
			{
				row.DefaultCellStyle.BackColor = Color.FromArgb(214, 249, 211);
			}
			else
			{
				row.DefaultCellStyle.BackColor = Color.FromArgb(251, 255, 249);
			}
			row.Cells["colLstSrNo"].Value = i;
			row.Cells["colLstRefNo"].Value = rowdata.refno;
			row.Cells["colLstCode"].Value = D3Utility.GetDesc(rowdata.code);
			row.Cells["colLstPrice"].Value = rowdata.price;
			row.Cells["colLstAmount"].Value = rowdata.amount;
			row.Cells["colLstAgent"].Value = rowdata.username;
			row.Cells["colLstDate"].Value = rowdata.transdate;
			row.Cells["colLstCommission"].Value = rowdata.commission;
			row.Cells["colLstFactor"].Value = rowdata.factor;
			row.Cells["colLstUnkid"].Value = rowdata.unkid;
			row.Cells["colLstUserUnkid"].Value = rowdata.userunkid;
			row.Cells["colLstRowid"].Value = rowdata.rowid;
		}
		void AddLstGridRefNoTotalRow(string refno, int qty, double amount)
		{
			// Summary row for a reference number, in its own colour. Its price column carries the
			// quantity and the serial number is left empty.
			DataGridViewRow row = new DataGridViewRow();
			dgvLst.Rows.Add();
			int rcount = 0;
			rcount = dgvLst.Rows.Count;
			row = dgvLst.Rows[rcount - 1];

			row.DefaultCellStyle.BackColor = Color.FromArgb(95, 180, 110);

			row.Cells["colLstRefNo"].Value = refno;
			row.Cells["colLstCode"].Value = "Total : ";
			row.Cells["colLstPrice"].Value = qty;
			row.Cells["colLstAmount"].Value = amount;
		}
		private void cmdLstRefresh_Click(object sender, EventArgs e)
		{
			// Agents load the agent sales list and everyone else loads the customer list. The task
			// is started but not awaited, so the click returns at once.
			if (User.UserType == UserType.Agent)
			{
				Task taskA = LoadSalesList();
			}
			else
			{
				Task taskA = LoadSalesListForCustomer();
			}
		}
		#endregion
		#region Text Changed / click / Enter
		//Text Changed/Click/Enter -------
		private void txtPrice_Enter(object sender, EventArgs e)
		{
			// Clears the "Price" placeholder on entry, and makes the price box follow the code
			// box's enabled state.
			if (txtPrice.Text == "Price")
			{
				txtPrice.Text = "";
			}
			txtPrice.Enabled = txtCode.Enabled;
			txtPrice.SelectAll();
		}
		#endregion

		//Save To Current List
		private void SaveToCurrentList()
		{
			// Only the minimum-unit test gates saving. On pass, code entry is locked and SaveIt is
			// started, unawaited, unless flagsave is already set.
			if (CheckPrice())
			{
				InputSMS = false;
				txtCode.Enabled = false;
				if (!flagsave)
				{
					Task taskA = SaveIt();
				}
			}
			else
			{
				MessageBox.Show("your amount is less then min amount!");
				txtPrice.SelectAll();
				txtPrice.Focus();
			}
		}

		#region Utility Methods
		//>>>>>>>>>>>>>>>>>>>  Utility Methods.	<<<<<<<<<<<<<<<<<< 

		private bool CheckPriceValidCode()
		{
			// Split prices are accepted only for three-character codes whose characters are not
			// all equal and whose first two characters are numeric. For example, "123" gives true,
			// "111" false and "12" false. Without a slash the result is always true.
			string code = txtCode.Text;
			string price = txtPrice.Text;
			int indx = price.IndexOf('/');
			bool bl = true;
			if (indx > 0)
			{
				if (code.Length == 3)
				{
					string d1 = code.Substring(0, 1);
					string d2 = code.Substring(1, 1);
					string d3 = code.Substring(2, 1);
					if (d1 == d2 && d1 == d3)
					{
						bl = false;
					}
					else if (General.IsNumeric(code.Substring(0, 2)))
					{
						bl = true;
					}
					else
					{
						bl = false;
					}
				}
				else
				{
					return false;       //3D / price  AA/BB invalid
				}
			}
			else
			{
				bl = true;
			}
			return bl;
		}
		//Check Min Amount
		private bool CheckMinAmount()
		{
			// Every price part must be at least UserMinUnit and an exact multiple of it. With a
			// minimum of 100, 300 passes, while 250 (remainder 50) and 50 fail. With a minimum of
			// 0 the remainder is NaN, so every price fails.
			double minu = User.UserMinUnit;
			string price = txtPrice.Text;
			double d3Unit = Globals.UNIT;
			double userunit = customer.CustomerUnit;

			double mbal = Math.Round(userunit / d3Unit, 4);

			double minunit = minu;

			int indx = price.IndexOf('/');      //Break Price
			if (indx < 0)
			{
				double cprice = double.Parse(txtPrice.Text);
				if (cprice >= minunit)
				{
					double rem = cprice % minunit;
					if (rem == 0)
					{
						return true;        // Pass
					}
					else
					{
						return false;   //Fail
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Both parts of a split price must pass independently.
				double cprice1 = double.Parse(price.Substring(0, indx));
				double cprice2 = double.Parse(price.Substring(indx + 1));
				if (cprice1 >= minunit && cprice2 >= minunit)
				{
					double rem1 = cprice1 % minunit;
					double rem2 = cprice2 % minunit;
					if (rem1 == 0 && rem2 == 0)
					{
						return true;        // Pass
					}
					else
					{
						return false;   //Fail
					}
				}
				else
				{
					return false;
				}
			}
		}
		//Check Avalible Amount
		private bool CheckAvalAmount()
		{
			// The entry must fit both AvalBalance and, when CustomerD3SalesLimit is positive, what
			// remains of that limit after ledger and current-list amounts. A non-positive sales
			// limit means no cap.
			string price = txtPrice.Text;

			int indx = price.IndexOf('/');      //Break Price 
			if (indx < 0)
			{
				// A quantity of 0 is counted as 1 so a plain price is never treated as free.
				int qty = D3Utility.GetQty(txtCode.Text);
				if (qty == 0)
				{
					qty = 1;
				}
				double camt = double.Parse(txtPrice.Text) * qty;
				if (camt > AvalBalance)
				{
					return false;
				}
				else
				{
					//Sales Limit and Avalible Current Balance
					if (customer.CustomerD3SalesLimit > 0)
					{
						// all sales + cyruent amount
						double limitamt = GetTotalSalesAmount();
						//limit - (all sales + current in list)
						double avalamt = customer.CustomerD3SalesLimit - limitamt;
						// A negative remainder means the limit is already exceeded, so any entry
						// fails.
						if (avalamt >= 0)
						{
							if (camt <= avalamt)
							{
								return true;
							}
							else
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
					else
					{
						return true;
					}
				}
			}
			else
			{
				double cprice1 = double.Parse(price.Substring(0, indx));
				double cprice2 = double.Parse(price.Substring(indx + 1));
				int qty = D3Utility.GetQty(txtCode.Text + "R");
				// The first code costs price1 and each further code price2. For example, "100/50"
				// over 6 codes gives 100 + 5 × 50 = 350.
				double camt = cprice1 + (qty - 1) * cprice2;
				if (camt > AvalBalance)
				{
					return false;
				}
				else
				{
					//Sales Limit and Avalible Current Balance
					if (customer.CustomerD3SalesLimit > 0)
					{
						//all sales + current
						double limitamt = GetTotalSalesAmount();
						//limit - sales - current 
						double avalamt = customer.CustomerD3SalesLimit - limitamt;
						if (avalamt >= 0)
						{
							if (camt <= avalamt)
							{
								return true;
							}
							else
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
					else
					{
						return true;
					}
				}
			}
		}
		//Get Total Sales Amount = Current Amount + Allsales
		private double GetTotalSalesAmount()
		{
			// Sums the amount columns of both grids. Every row's amount cell must hold parseable
			// text.
			double ledgeramt = 0;
			double curramt = 0;
			foreach (DataGridViewRow dr in dgvCurrent.Rows)
			{
				curramt += double.Parse(dr.Cells["colCurrentAmount"].Value.ToString());
			}
			foreach (DataGridViewRow dr in dgvLedger.Rows)
			{
				ledgeramt += double.Parse(dr.Cells["colLedgerAmount"].Value.ToString());
			}

			return ledgeramt + curramt;
		}
		//Check Enough Limit Code
		private bool CheckLimitAmount()
		{
			// Compares each price part against the form's limit field; the decision rests only on
			// the individual prices.
			string price = txtPrice.Text;

			int indx = price.IndexOf('/');      //Break Price 
			if (indx < 0)
			{
				double cprice = double.Parse(txtPrice.Text);
				if (cprice > limit)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				double cprice1 = double.Parse(price.Substring(0, indx));
				double cprice2 = double.Parse(price.Substring(indx + 1));
				int qty = D3Utility.GetQty(txtCode.Text + "R");
				double camt = cprice1 + (qty - 1) * cprice2;
				if (cprice1 > limit || cprice2 > limit)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		/// <summary>
		/// Plays the matching sound as a side effect of the minimum-amount test.
		/// </summary>
		private bool CheckPrice()
		{
			//Check with Min Amount
			if (!CheckMinAmount())
			{
				Sounds.PlayIncorrect();
				return false;
			}
			Sounds.PlayCorrect();
			return true;
		}

		// ဂဏန္းရွိ မလား
		private bool CheckInHotList()
		{
			// True if the typed code, or for multi-codes any code from GetDetail, appears in
			// dgvHot. A GetQty result other than 1, including 0, takes the expanding path.
			bool result = false;

			string code = txtCode.Text;
			int cnt=D3Utility.GetQty(code);
			if (cnt == 1)
			{
				foreach (DataGridViewRow drow in dgvHot.Rows)
				{
					string customerhot1 = drow.Cells["colHotCode"].Value.ToString();
					if (customerhot1 == code)
					{
						result = true;
						break;
					}
				}
			}
			else
			{
				string[] codes = D3Utility.GetDetail(code);
				foreach (string dcode in codes)
				{
					foreach (DataGridViewRow drow in dgvHot.Rows)
					{
						string customerhot1 = drow.Cells["colHotCode"].Value.ToString();
						if (customerhot1 == dcode)
						{
							result = true;
							// The break leaves only the inner loop; later codes are still scanned
							// but result stays true.
							break;
						}
					}
				}
			}
			return result;
		}
		private bool CheckInBlockCodes(string code)
		{
			// Same membership test as for hot codes, run against dgvBlock for the given code.
			bool result = false;

			int cnt = D3Utility.GetQty(code);
			if (cnt == 1)
			{
				foreach (DataGridViewRow drow in dgvBlock.Rows)
				{
					string customerhot1 = drow.Cells["colBlockCode"].Value.ToString();
					if (customerhot1 == code)
					{
						result = true;
						break;
					}
				}
			}
			else
			{
				string[] codes = D3Utility.GetDetail(code);
				foreach (string dcode in codes)
				{
					foreach (DataGridViewRow drow in dgvBlock.Rows)
					{
						string customerhot1 = drow.Cells["colBlockCode"].Value.ToString();
						if (customerhot1 == dcode)
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}
		private bool CheckInHotCodes(string code)
		{
			// A multi-code counts as hot when any one of its expanded codes is hot.
			bool result = false;

			int cnt = D3Utility.GetQty(code);
			if (cnt == 1)
			{
				foreach (DataGridViewRow drow in dgvHot.Rows)
				{
					string customerhot1 = drow.Cells["colHotCode"].Value.ToString();
					if (customerhot1 == code)
					{
						result = true;
						break;
					}
				}
			}
			else
			{
				string[] codes = D3Utility.GetDetail(code);
				foreach (string dcode in codes)
				{
					foreach (DataGridViewRow drow in dgvHot.Rows)
					{
						string customerhot1 = drow.Cells["colHotCode"].Value.ToString();
						if (customerhot1 == dcode)
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}

		//Get Hot Amount
		private double GetHotAmount(string code)
		{
			// Returns the amount of the first dgvHot row with this code, or 0 if none. Each row's
			// amount is parsed before its code is compared.
			double hotamt = 0;
			foreach (DataGridViewRow drow in dgvHot.Rows)
			{
				string customerhot1 = drow.Cells["colHotCode"].Value.ToString();
				double amt1 = double.Parse(drow.Cells["colHotAmount"].Value.ToString());
				if (customerhot1 == code)
				{
					hotamt = amt1;
					break;
				}
			}
			return hotamt;
		}
		//Get Current Sales Amount in Ledger
		private double GetSalesAmount(string code)
		{
			// Returns only the first matching ledger amount, not a sum of duplicates; 0 when the
			// code is absent.
			double amt = 0;
			double salesamt = 0;
			foreach (DataGridViewRow drow in dgvLedger.Rows)
			{
				string customersales = drow.Cells["colLedgerCode"].Value.ToString() ;
				amt = double.Parse(drow.Cells["colLedgerAmount"].Value.ToString());
				if (customersales == code)
				{
					salesamt = amt;
					break;
				}
			}
			return salesamt;
		}
		//Get Current Sales Amount without Hot in Ledger
		private double GetSalesAmountWithoutHot()
		{
			// Totals ledger rows whose code, after expansion, contains no hot code. This total
			// feeds the hot allowance in GetHotAvalAmount.
			double amt = 0;
			double salesamt = 0;
			foreach (DataGridViewRow drow in dgvLedger.Rows)
			{
				string customersales = drow.Cells["colLedgerCode"].Value.ToString();
				if (!CheckInHotCodes(customersales))
				{
					amt = double.Parse(drow.Cells["colLedgerAmount"].Value.ToString());
					salesamt = salesamt + amt;
				}
			}
			return salesamt;
		}
		//Get sales amount in current list
		private double GetCodeSalesAmountInCurrentList(string code)
		{
			// Returns the amount of the first current-list row with this exact code, or 0.
			double amt = 0;
			foreach (DataGridViewRow drow in dgvCurrent.Rows)
			{
				string currentcode = drow.Cells["colCurrentCode"].Value.ToString();
				double camt = double.Parse(drow.Cells["colCurrentAmount"].Value.ToString());
				if (currentcode == code)
				{
					amt = camt;
					break;
				}
			}
			return amt;
		}
		//Search Code
		private bool SearchCode(string[] codes,string code)
		{
			// Exact, case-sensitive membership test over the array.
			bool found = false;
			foreach (string currentcode in codes)
			{
				if (currentcode == code)
				{
					return true;
				}
			}
			return found;
		}
		#endregion
		#region new D3 Cal Methods
		//D3Price Per Hot
		private bool CheckCodePriceIsEnough()
		{
			// Returns false if the code is blocked, or if any code's headroom is below either
			// price part. Hot codes use the hot allowance minus what is already in the current
			// list. Other codes use limit minus ledger sales minus the current list. That headroom
			// must reach limitamount and is rounded down to a multiple of it unless UserUnit
			// exceeds UNIT.
			bool returndata = true;
			double removeamount = 0;

			string code = txtCode.Text;
			string codestr = txtCode.Text;
			int qty = D3Utility.GetQty(code);

			string oldprice = txtPrice.Text;
			int indx = oldprice.IndexOf("/");
			double price1 = 0;
			double price2 = 0;
			if (indx > 0)
			{
				price1 = double.Parse(oldprice.Substring(0, indx));
				price2 = double.Parse(oldprice.Substring(indx + 1));
				// For split prices the count comes from code + "R", but the codes checked below
				// come from GetDetail(code).
				qty = D3Utility.GetQty(txtCode.Text + "R");
			}
			else
			{
				price1 = double.Parse(txtPrice.Text);
				price2 = double.Parse(txtPrice.Text);
			}

			string dline = "";
			double limitamount = Globals.MBA;

			double userunit = User.UserUnit;
			double d3unit = Globals.UNIT; ;
			double remunit = 0;
			double mbal = userunit / d3unit;

			//Check with MBA
			if (User.UserType == UserType.Agent)
			{
				limitamount = customer.CustomerMBA;
			}
			else
			{
				limitamount = User.UserMinUnit;
			}
			double hotamount = 0;
			double salesamount = 0;
			double eqamount = 0;
			double xamount = 0;
			double pert = 100;

			double customerpert = User.UserD3Per;
			if (customerpert > 0)
			{
				pert = customerpert;
			}

			if (CheckInBlockCodes(code))
			{
				returndata = false;
			}
			else
			{
				if (qty > 1)
				{
					string[] codes = D3Utility.GetDetail(code);
					foreach (string dcode in codes)
					{
						// At or above pert, hot codes are checked like ordinary codes.
						if (qty > 1 && qty < pert)    //dr 123
						{
							if (CheckInHotCodes(dcode))     //qty>1 and h1n2 => dr 123
							{
								hotamount = GetHotAvalAmount(dcode);   //check hot 
								eqamount = GetSumAmountCurrentList(dcode);   //remove current list amount
								double enoughprice = hotamount - eqamount;
								if (enoughprice < price1 || enoughprice < price2)
								{
									returndata = false;
									break;
								}
							}
							else      // qty>1 and no in h1n2 => dr 123
							{
								salesamount = GetSalesAmount(dcode);  //sales down is limit 
								eqamount = GetSumAmountCurrentList(dcode);   //remove current list amount
								// A limit of 0 leaves non-hot codes unchecked here.
								if (limit != 0)
								{
									xamount = limit - salesamount - eqamount;
									if (xamount < limitamount)
									{
										returndata = false;
										break;
									}
									else
									{

										//Brake Unit Break or No Break
										//My Balance > Global Balance = Break else No Break
										if (userunit > d3unit)
										{
											remunit = 0;
										}
										else
										{
											// For example, with limit 1000, sales 300, list 150
											// and unit 100: xamount is 550, the remainder 50, and
											// enough is 500. A price of 500 passes and 600 fails.
											remunit = xamount % limitamount;
										}
										double enoughprice = xamount - remunit;
										if (enoughprice < price1 || enoughprice < price2)
										{
											returndata = false;
											break;
										}
									}
								}
							}
						}
						else       // qty !>1 and no in h1n2 => dr text
						{
							salesamount = GetSalesAmount(dcode);  //sales down is limit 
							eqamount = GetSumAmountCurrentList(dcode);   //remove current list amount
							if (limit != 0)
							{
								xamount = limit - salesamount - eqamount;
								if (xamount < limitamount)
								{
									returndata = false;
									break;
								}
								else
								{

									//Brake Unit Break or No Break
									//My Balance > Global Balance = Break else No Break
									if (userunit > d3unit)
									{
										remunit = 0;
									}
									else
									{
										remunit = xamount % limitamount;
									}
									double enoughprice = xamount - remunit;

									if (enoughprice < price1 || enoughprice < price2)
									{
										returndata = false;
										break;
									}
								}
							}
						}
					}
				}
				else         //qty==1  and no multiply
				{
					if (CheckInHotCodes(code))
					{
						hotamount = GetHotAvalAmount(code);   //check hot 
						eqamount = GetSumAmountCurrentList(code);   //remove current list amount
						double enoughprice = hotamount - eqamount;
						if (enoughprice < price1 || enoughprice < price2)
						{
							returndata = false;
						}
					}
					else      // no multiply and no in h1n2 => dr for text only
					{
						salesamount = GetSalesAmount(code);  //sales down is limit 
						eqamount = GetSumAmountCurrentList(code);   //remove current list amount
						if (limit != 0)
						{
							xamount = limit - salesamount - eqamount;
							if (xamount < limitamount)
							{
								returndata = false;
							}
							else
							{

								//Brake Unit Break or No Break
								//My Balance > Global Balance = Break else No Break
								if (userunit > d3unit)
								{
									remunit = 0;
								}
								else
								{
									remunit = xamount % limitamount;
								}
								double enoughprice = xamount - remunit;
								if (enoughprice < price1 || enoughprice < price2)
								{
									returndata = false;
								}
							}
						}
					}
				}
			}
			return returndata;
		}
		//D3Price Per Hot
		private double GetCodeEnoughPrice(string code, double myPrice, bool includeHot = true)
		{
			// Returns the largest price not above myPrice that the code can still take, or 0 when
			// blocked. The hot path can return a negative value when the list already exceeds the
			// hot allowance; callers add rows only for positive results. includeHot false skips
			// the hot check entirely.
			double returnprice = 0;
			string dline = txtPrice.Text;
			string codestr = "";
			double limitamount = Globals.MBA;

			double userunit = User.UserUnit;
			double d3unit = Globals.UNIT; ;
			double remunit = 0;
			double mbal = userunit / d3unit;
			double minunit = limitamount;

			double hotamount = 0;
			double salesamount = 0;
			double eqamount = 0;
			double xamount = 0;
			//Check with MBA
			if (User.UserType == UserType.Agent)
			{
				limitamount = customer.CustomerMBA;
			}
			else
			{
				limitamount = User.UserMinUnit;
			}
			// minunit mirrors limitamount, so the later headroom check and rounding both use the
			// user- or customer-specific unit.
			minunit = limitamount;

			if (CheckInBlockCodes(code))
			{
				returnprice = 0;
			}
			else
			{

				if (includeHot)
				{
					if (CheckInHotCodes(code))
					{
						double customerhot = GetHotAvalAmount(code);   //check hot 
						eqamount = GetSumAmountCurrentList(code);   //remove current list amount
						hotamount = customerhot - eqamount;

						// Takes the smaller value, e.g. an allowance of 500 against myPrice 600
						// gives 500.
						if (hotamount < myPrice)
						{
							returnprice = hotamount;
						}
						else
						{
							returnprice = myPrice;
						}
					}
					else
					{
						salesamount = GetSalesAmount(code);  //sales down is limit 
						eqamount = GetSumAmountCurrentList(code);   //remove current list amount
						if (limit != 0)
						{
							xamount = limit - salesamount - eqamount;
							if (xamount < minunit)
							{
								returnprice = 0;
							}
							else
							{

								//Brake Unit Break or No Break
								//My Balance > Global Balance = Break else No Break
								if (userunit > d3unit)
								{
									remunit = 0;
								}
								else
								{
									remunit = xamount % minunit;
								}
								double enoughprice = xamount - remunit;
								if (enoughprice < myPrice)
								{
									returnprice = enoughprice;
								}
								else
								{
									returnprice = myPrice;
								}
							}
						}
						else
						{
							// With no limit set, the only test is that the price reaches the
							// minimum unit; multiples are not enforced here.
							if (myPrice < limitamount)
							{
								returnprice = 0;
							}
							else
							{
								returnprice = myPrice;
							}
						}
					}
				}
				else
				{
					//Check Avalable Code with Hot not include
					salesamount = GetSalesAmount(code);  //sales down is limit 
					eqamount = GetSumAmountCurrentList(code);   //remove current list amount
					if (limit != 0)
					{
						xamount = limit - salesamount - eqamount;
						if (xamount < minunit)
						{
							returnprice = 0;
						}
						else
						{

							//Brake Unit Break or No Break
							//My Balance > Global Balance = Break else No Break
							if (userunit > d3unit)
							{
								remunit = 0;
							}
							else
							{
								remunit = xamount % minunit;
							}
							double enoughprice = xamount - remunit;
							if (enoughprice < myPrice)
							{
								returnprice = enoughprice;
							}
							else
							{
								returnprice = myPrice;
							}
						}
					}
					else
					{
						if (myPrice < limitamount)
						{
							returnprice = 0;
						}
						else
						{
							returnprice = myPrice;
						}
					}
				}
			}
			return returnprice;
		}
		//D3Hot Per Hot
		private double GetHotAvalAmount(string code)
		{
			// Computes how much more a hot code may take. Without a hot break, or when the hot
			// amount has reached the break, the allowance is non-hot sales (ledger plus current
			// list) divided by the percentage, minus the code's hot amount. Otherwise it is the
			// break minus the hot amount. Results below the unit become 0, and the rest is rounded
			// down to a unit multiple unless UserUnit exceeds UNIT.
			double hotamount = GetHotAmount(code);							// 12345=>2000

			double allsalesamount = GetSalesAmountWithoutHot();				//sales before 
			double salesamount = GetCurrentSalesAmountWithoutHot();			//new current

			double d3per = User.UserD3Per;
			if (d3per <= 0)
			{
				d3per = 100;
			}
			double d3hotbreak = User.UserD3HotBreak;

			double allamt = 0;
			double allremamt = 0;

			double returndata = 0;
			double limitamount = Globals.MBA;

			double userunit = User.UserUnit;
			double d3unit = Globals.UNIT; ;
			double remunit = 0;
			double mbal = userunit / d3unit;

			//Check with MBA
			if (User.UserType == UserType.Agent)
			{
				limitamount = customer.CustomerMBA;
			}
			else
			{
				limitamount = User.UserMinUnit;
			}

			if (d3hotbreak == 0 || d3hotbreak <= hotamount)				//check hot break and input hot==break
			{
				// UserD3Per is used here with the same default of 100 that the other methods
				// apply when it is not positive.
				allamt = Math.Round((allsalesamount + salesamount) / d3per);

				// For example, non-hot sales 20000 at percentage 10 give 2000; with a hot amount
				// of 1500, 500 remains.
				allremamt = allamt - hotamount;                                 //remove current list amount
				if (allremamt < limitamount)
				{
					returndata = 0;
				}
				else
				{
					//Brake Unit Break or No Break
					//My Balance > Global Balance = Break else No Break
					if (userunit > d3unit)
					{
						remunit = 0;
					}
					else
					{
						remunit = allremamt % limitamount;
					}
					returndata = allremamt - remunit;
				}
			}
			else															//hot>break => remove current list amount
			{
				// For example, a break of 3000 with a hot amount of 2000 leaves 1000 before unit
				// rounding.
				allremamt = d3hotbreak - hotamount;
				if (allremamt < limitamount)
				{
					returndata = 0;
				}
				else
				{
					//Brake Unit Break or No Break
					//My Balance > Global Balance = Break else No Break
					if (userunit > d3unit)
					{
						remunit = 0;
					}
					else
					{
						remunit = allremamt % limitamount;
					}
					returndata = allremamt - remunit;
				}
			}
			return returndata;
		}
		//Get Current Sales Amount in Current List
		private double GetCurrentSalesAmountWithoutHot()
		{
			// Sums per-code prices, not row amounts. A multi-code row adds its price once for each
			// expanded code that is not hot; for example, 6 codes with 2 hot at price 50 add 200.
			double amt = 0;
			foreach (DataGridViewRow drow in dgvCurrent.Rows)
			{
				//SrNo	Code	Price	Action	Commission	CustomerCommRef	D3Clude   => current list
				string code = drow.Cells["colCurrentCode"].Value.ToString();

				int qty = D3Utility.GetQty(code);
				if (qty > 1)
				{
					string[] codes;
					codes = D3Utility.GetDetail(code);
					foreach (string dcode in codes)
					{
						if (!CheckInHotCodes(dcode))
						{
							double salesamt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
							amt += salesamt;
						}
					}
				}
				else
				{
					if (!CheckInHotCodes(code))
					{
						double salesamt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
						amt += salesamt;
					}
				}
			}
			return amt;
		}
		private double GetSumAmountCurrentList(string code)
		{
			// Adds the per-code price of every current-list row whose code equals the target or
			// expands to include it. For a multi-code target this runs once per expanded code, so
			// a row matching several of them is counted that many times.
			double amt = 0;
			string ldcode = "";
			int qty = D3Utility.GetQty(code);
			if (qty > 1)
			{
				string[] codes;
				codes = D3Utility.GetDetail(code);
				foreach (string dcode in codes)
				{
					foreach (DataGridViewRow drow in dgvCurrent.Rows)
					{
						//SrNo	Code	Price	Action	Commission	CustomerCommRef	D3Clude   => current list
						ldcode = drow.Cells["colCurrentCode"].Value.ToString();
						int qty2 = D3Utility.GetQty(ldcode);
						if (qty2 > 1)
						{
							string[] codes2;
							codes2 = D3Utility.GetDetail(ldcode);
							if (SearchCode(codes2, dcode))
							{
								double camt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
								amt += camt;
							}
						}
						else
						{
							if (ldcode == dcode)
							{
								double camt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
								amt += camt;
							}
						}
					}
				}
			}
			else
			{
				foreach (DataGridViewRow drow in dgvCurrent.Rows)
				{
					//SrNo	Code	Price	Action	Commission	CustomerCommRef	D3Clude    => current list
					ldcode = drow.Cells["colCurrentCode"].Value.ToString();
					int qty2 = D3Utility.GetQty(ldcode);
					if (qty2 > 1)
					{
						string[] codes2;
						codes2 = D3Utility.GetDetail(ldcode);
						if (SearchCode(codes2, code))
						{
							double camt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
							amt += camt;
						}
					}
					else
					{
						if (ldcode == code)
						{
							double camt = double.Parse(drow.Cells["colCurrentPrice"].Value.ToString());
							amt += camt;
						}
					}
				}
			}
			return amt;
		}
		private double GetSumAmountCurrentList()
		{
			//aval - current total amount
			//SrNo	Code	Price	Action	Commission	CustomerCommRef	D3Clude => current list
			double amt = 0;

			// Besides totalling row amounts, recomputes AvalBalance and the balance label when the
			// user has a debit flag or credit limit. Otherwise the label is cleared and
			// AvalBalance is left unchanged.
			foreach (DataGridViewRow drow in dgvCurrent.Rows)
			{
				double camt = double.Parse(drow.Cells["colCurrentAmount"].Value.ToString());
				amt += camt;
			}
			if (User.DebitUser != 0 || User.UserCreditLimit != 0)
			{
				AvalBalance = CusAvalBalance - amt;
				lblBalance.Text = "Limit : " + AvalBalance.ToString("#,##0");
			}
			else
			{
				lblBalance.Text = "";
			}
			return amt;
		}
		#endregion
		private static void EnsureVisibleRow(DataGridView view, int rowToShow)
		{
			// Scrolls only when the row lies outside the fully displayed window. For example,
			// first visible 10, 8 visible and row 20 give a new first row of 20 − 8 + 1 = 13.
			if (rowToShow >= 0 && rowToShow < view.RowCount)
			{
				int countVisible = view.DisplayedRowCount(false);
				int firstVisible = view.FirstDisplayedScrollingRowIndex;
				if (rowToShow < firstVisible)
				{
					view.FirstDisplayedScrollingRowIndex = rowToShow;
				}
				else if (rowToShow >= firstVisible + countVisible)
				{
					view.FirstDisplayedScrollingRowIndex = rowToShow - countVisible + 1;
				}
			}
		}
		/// <summary>
		/// Closing is neither cancelled nor acted on here.
		/// </summary>
		void frmD2Sales_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
	}
}
