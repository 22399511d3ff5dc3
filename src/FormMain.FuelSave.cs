/*
 * Saves and recalculates the fuel log in the dw_fuel grid against an OLE DB database, and handles
 * the grid's editing events and the button that shows the fuel panel. recalculFuel and saveFuel
 * both look up the car id from the selected car name. They then walk the grid rows from the bottom
 * up, storing each refuel's driven distance on the previous refuel's oilTable record before
 * inserting or updating the row itself. Rows flagged "I" are inserted into oilTable, and when a
 * bank is set also into carOutputTable as an expense linked through b_no; rows flagged "U" rewrite
 * those same records. The grid events keep oil_money equal to amount times price and move edited
 * rows to "U", while ib_fuelRetrieve, set by recalculFuel, silences the focus handlers.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;


using Sybase.DataWindow;
using System.Data.OleDb;


namespace SoldaNix
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rewrites every fuel record of the selected car from a freshly read grid: it reloads
		/// through readFuel, marks every row as an update, recomputes distances between refuels,
		/// and finally sets ib_fuelRetrieve. It reuses the connection if the caller already opened
		/// it, and closes it only when it opened it itself.
		/// </summary>
		private void recalculFuel( )
		{
			readFuel( );
			
			string ls_sql, ls_bankname = "";
			int li_row;
			int li_distance = 0;
			int li_prev = 0;
			
			Int64 li_carid = 0;
			Int64 li_fuelid = 0;
			
			double ld_b_no = 0, ld_b_money = 0;
			
			
			// AcceptText commits any pending cell edit so the Get calls below read the value shown
			// on screen rather than the previous one.
			dw_fuel.AcceptText( );
			
			
			for( li_row = 1; li_row < dw_fuel.RowCount + 1; li_row++ )
			{
				// Marking every row "U" sends each one through the update branch of the row loop,
				// so its oilTable record is rewritten from the grid, and so is its carOutputTable
				// entry when it has a bank.
				dw_fuel.SetItemString( li_row, "row_status", "U" );
			}
			
			// Remembers whether the connection was already open, so the close at the end leaves a
			// caller's open connection alone.
			bool lb_openflag = false;
			if( oleDbConnection1.State == System.Data.ConnectionState.Open )
			{
				lb_openflag = true;
			}
			
			if( lb_openflag == false )
			{
				oleDbConnection1.Open( );
			}
			
			
			
			
			ls_sql=" select ";
			ls_sql=ls_sql+"		carid ";
			ls_sql=ls_sql+"	from ";
			ls_sql=ls_sql+"		carInformationTable ";
			ls_sql=ls_sql+"	where ";
			ls_sql=ls_sql+"		carName = @carName";
				
			
			oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
			oleDbCommand1.Parameters.Add( "@carName", this.comboBoxCar.SelectedItem.ToString() );
			// The car id comes from the name selected in comboBoxCar. The scalar is turned into
			// text, parsed as an Int32 and then widened to Int64.
			li_carid = Convert.ToInt32( oleDbCommand1.ExecuteScalar( ).ToString( ) );
			oleDbCommand1.Dispose( );
			
			
			
			// Rows are walked from the last to the first. With the grid sorted newest first, the
			// last row is the oldest. li_prev holds the nearest row below that counted as a
			// refuel, or the bottom row if none has yet.
			for( li_row=dw_fuel.RowCount; li_row > 0; li_row-- )
			{
				
				// The bottom row has no earlier entry, so it gets no distance write and becomes
				// the first li_prev, whether or not it has a bank.
				if( li_row == dw_fuel.RowCount )
				{
					li_distance = 0;
					li_prev = dw_fuel.RowCount;
				}
				else
				{
					
					// Distance is this row's odometer minus li_prev's odometer, converted to int.
					// For example, rows 3, 2 and 1 with fuelkm 1000, 1200 and 1500 give 200 at row
					// 2 and 300 at row 1.
					li_distance = Convert.ToInt32( dw_fuel.GetItemDouble( li_row, "fuelkm" ) - dw_fuel.GetItemDouble( li_prev, "fuelkm" ) );
					
					// A bank id above zero counts as a refuel. The distance goes onto the earlier
					// refuel's record, addressed by li_prev's fuelid, not onto this row's record.
					// In the example, row 3's record gets 200 and row 2's gets 300.
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						ls_sql = " update ";
						ls_sql=ls_sql+"		oilTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		carKMDistance = @carKMDistance ";
                        ls_sql=ls_sql+"	where ";
                        ls_sql=ls_sql+"		oilID = @oilID ";
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@carKMDistance", li_distance );
						oleDbCommand1.Parameters.Add( "@oilID", dw_fuel.GetItemDouble( li_prev, "fuelid" ) );
                        oleDbCommand1.ExecuteNonQuery( );
                        oleDbCommand1.Dispose( );
                        
                        
						// Only refuel rows advance li_prev, so rows without a bank are stepped
						// over and the next refuel measures from the last real one.
						li_prev = li_row;
						
					}
					else
					{
						// A row without a bank has its own record set to zero distance and zero
						// amount.
						ls_sql = " update ";
						ls_sql=ls_sql+"		oilTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		carKMDistance = 0, ";
                        ls_sql=ls_sql+"		oilAmount = 0 ";
                        
                        ls_sql=ls_sql+"	where ";
                        ls_sql=ls_sql+"		oilID = @oilID ";
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@oilID", dw_fuel.GetItemDouble( li_row, "fuelid" ) );
                        oleDbCommand1.ExecuteNonQuery( );
                        oleDbCommand1.Dispose( );
					}
				}
				
				// "I" rows are new. Their records are inserted, and the database ID is written
				// back into the grid row.
				if( dw_fuel.GetItemString( li_row, "row_status" ) == "I" )
				{
					ld_b_no = 0; ld_b_money = 0;
					ls_bankname = "";
					
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						// The expense money is litres times price per litre, for example 40 × 1500
						// = 60000.
						ld_b_money = dw_fuel.GetItemDouble( li_row, "oilamount" ) * dw_fuel.GetItemDouble( li_row, "payperliter" );
						
						ls_sql=" select ";
						ls_sql=ls_sql+"		oilbankname ";
						ls_sql=ls_sql+"	from ";
						ls_sql=ls_sql+"		oilBankTable ";
						ls_sql=ls_sql+"	where ";
						ls_sql=ls_sql+"		oilbankid = @oilbankid ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@oilbankid", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
						// If the bank name lookup fails, the SQL text and the error are shown, and
						// the note is saved with an empty bank name.
						try
						{
							ls_bankname = oleDbCommand1.ExecuteScalar( ).ToString( );
						}
						catch( Exception e )
						{
							MessageBox.Show( ls_sql, e.Message );
						}
						oleDbCommand1.Dispose( );
						
						
						
						// The expense row is inserted first so that its b_no can be stored on the
						// matching oilTable row below.
						ls_sql=" insert into carOutputTable ";
						ls_sql=ls_sql+"		(b_date, b_type, b_note, b_money, b_km, b_memo, carid) ";
						ls_sql=ls_sql+"	values ";
						ls_sql=ls_sql+"		(@b_date, @b_type, @b_note, @b_money, @b_km, @b_memo, @carid) ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@b_date", dw_fuel.GetItemString( li_row, "fueldate" ) );
						oleDbCommand1.Parameters.Add( "@b_type", "주유비" );
						oleDbCommand1.Parameters.Add( "@b_note", ls_bankname + " 주유" );
						oleDbCommand1.Parameters.Add( "@b_money", ld_b_money );
						oleDbCommand1.Parameters.Add( "@b_km", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
						// A blank or whitespace-only memo is stored as a single space. Every memo
						// written in this file follows the same rule.
						if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
						{
							oleDbCommand1.Parameters.Add( "@b_memo", " " );
						}
						else
						{
							oleDbCommand1.Parameters.Add( "@b_memo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
						}
						oleDbCommand1.Parameters.Add( "@carid", li_carid );
						oleDbCommand1.ExecuteNonQuery();
						oleDbCommand1.Dispose( );
						
						
						
						ls_sql=" select ";
						ls_sql=ls_sql+"		max (b_no) ";
						ls_sql=ls_sql+"	from ";
						ls_sql=ls_sql+"		carOutputTable ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						try
						{
							// The new expense's number is taken as the highest b_no in
							// carOutputTable. If the query fails, the link falls back to 0.
							ld_b_no = Convert.ToDouble( oleDbCommand1.ExecuteScalar( ).ToString( ) );
						}
						catch( Exception )
						{
							ld_b_no = 0;
						}
						oleDbCommand1.Dispose( );
					}
					
					// A new record starts with zero distance. The next newer row's pass through
					// the loop writes its real distance, which works because this row's fuelid is
					// filled in before that pass.
					li_distance = 0;
					ls_sql=" insert ";
					ls_sql=ls_sql+"	into oilTable ";
					ls_sql=ls_sql+"		(carid, oilDate, oilBankID, oilAmount, moneyPerLiter, carKM, carKMDistance, oilmemo, b_no) ";
					ls_sql=ls_sql+"	values ";
					ls_sql=ls_sql+"		(@carid, @oilDate, @oilBankID, @oilAmount, @moneyPerLiter,@carKM,@carKMDistance, @oilmemo, @b_no) ";
					
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					oleDbCommand1.Parameters.Add( "@carid", li_carid );
					oleDbCommand1.Parameters.Add( "@oilDate", dw_fuel.GetItemString( li_row, "fueldate" ) );
					oleDbCommand1.Parameters.Add( "@oilBankID", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
					oleDbCommand1.Parameters.Add( "@oilAmount", dw_fuel.GetItemDouble( li_row, "oilamount" ) );
					oleDbCommand1.Parameters.Add( "@moneyPerLiter", dw_fuel.GetItemDouble( li_row, "payperliter" ) );
					oleDbCommand1.Parameters.Add( "@carKM", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
					oleDbCommand1.Parameters.Add( "@carKMDistance", li_distance );
					if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", " " );
					}
					else
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
					}
					oleDbCommand1.Parameters.Add( "@b_no", ld_b_no );
					
					try
					{
						oleDbCommand1.ExecuteNonQuery( );
						
					}
					catch( Exception e )
					{
						MessageBox.Show( e.Message );
					}
					oleDbCommand1.Dispose( );
					
					
					ls_sql=" select ";
					ls_sql=ls_sql+"		max (oilID) ";
					ls_sql=ls_sql+"	from ";
					ls_sql=ls_sql+"		oilTable ";
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					// The new record's ID is read as the highest oilID. It is written into the
					// row's fuelid so the distance writes of newer rows, and later saves, can
					// address this record.
					li_fuelid = Convert.ToInt64( oleDbCommand1.ExecuteScalar( ).ToString( ) );
					oleDbCommand1.Dispose( );
					
					dw_fuel.SetItemDouble( li_row, "fuelid", li_fuelid );
					
				}
				else if( dw_fuel.GetItemString( li_row, "row_status" ) == "U" )
				{
					// The expense entry is found through the b_no kept on the grid row. Rows
					// without a bank update only oilTable.
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						ld_b_money = dw_fuel.GetItemDouble( li_row, "oilamount" ) * dw_fuel.GetItemDouble( li_row, "payperliter" );
						
						ls_sql = " update ";
						ls_sql=ls_sql+"		carOutputTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		b_money = @b_money, ";
						ls_sql=ls_sql+"		b_date = @b_date, ";
						ls_sql=ls_sql+"		b_memo = @b_memo ";
                        ls_sql=ls_sql+" where ";
                        ls_sql=ls_sql+"		b_no = @b_no ";
                        
                        
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@b_money", ld_b_money );
						oleDbCommand1.Parameters.Add( "@b_date", dw_fuel.GetItemString( li_row, "fueldate" ) );
						
						if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
						{
							oleDbCommand1.Parameters.Add( "@b_memo", " " );
						}
						else
						{
							oleDbCommand1.Parameters.Add( "@b_memo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
						}
						oleDbCommand1.Parameters.Add( "@b_no", dw_fuel.GetItemDouble( li_row, "b_no" ) );

						oleDbCommand1.ExecuteNonQuery( );
						oleDbCommand1.Dispose( );
					}
					
					
					// This update leaves carKMDistance untouched. Distances are written only in
					// the top half of the loop.
					ls_sql = " update ";
					ls_sql=ls_sql+"		oilTable ";
                    ls_sql=ls_sql+"	set ";
                    ls_sql=ls_sql+"		oilDate = @oilDate, ";
					ls_sql=ls_sql+"		oilBankID = @oilBankID, ";
					ls_sql=ls_sql+"		oilAmount = @oilAmount, ";
					ls_sql=ls_sql+"		moneyPerLiter = @moneyPerLiter, ";
					ls_sql=ls_sql+"		carKM = @carKM, ";
					ls_sql=ls_sql+"		oilmemo = @oilmemo ";
                    ls_sql=ls_sql+"	where ";
                    ls_sql=ls_sql+"		oilid = @fuelid ";
                    
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					
					oleDbCommand1.Parameters.Add( "@oilDate", dw_fuel.GetItemString( li_row, "fueldate" ) );
					oleDbCommand1.Parameters.Add( "@oilBankID", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
					oleDbCommand1.Parameters.Add( "@oilAmount", dw_fuel.GetItemDouble( li_row, "oilamount" ) );
					oleDbCommand1.Parameters.Add( "@moneyPerLiter", dw_fuel.GetItemDouble( li_row, "payperliter" ) );
					oleDbCommand1.Parameters.Add( "@carKM", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
					
					if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", " " );
					}
					else
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
					}
					
					oleDbCommand1.Parameters.Add( "@fuelid", dw_fuel.GetItemDouble( li_row, "fuelid" ) );

					
					try
					{
						oleDbCommand1.ExecuteNonQuery();
						
					}
					catch( Exception e )
					{
						MessageBox.Show( e.Message );
					}
					oleDbCommand1.Dispose( );
				}
			}
					

			if( lb_openflag == false )
			{
				oleDbConnection1.Close( );
			}
			
			// Setting ib_fuelRetrieve makes dw_fuel_ItemFocusChanged and dw_fuel_RowFocusChanging
			// return immediately.
			ib_fuelRetrieve = true;
			
			
			
		}
		
		/// <summary>
		/// Validates the grid and writes only the rows flagged "I" or "U", then closes the
		/// connection, rereads through readFuel and shows a confirmation. Distances between refuels
		/// are still recomputed for every row, as in recalculFuel. Unlike recalculFuel, expense
		/// amounts come from the grid's oil_money column. A failed oilTable write closes the
		/// connection and returns at once.
		/// </summary>
		private void saveFuel( )
		{
			string ls_sql, ls_bankname = "";
			int li_row;
			int li_distance = 0;
			int li_prev = 0;
			
			Int64 li_carid = 0;
			Int64 li_fuelid = 0;
			
			double ld_b_no = 0;
			
			
			dw_fuel.AcceptText( );

			
			// Counts the rows flagged for insert or update. With none, a warning is shown and the
			// database is never opened.
			int li_checkUPI = 0;
			
			for( li_row = 1; li_row < dw_fuel.RowCount + 1; li_row++ )
			{
				if( dw_fuel.GetItemString( li_row, "row_status" ) == "I" || dw_fuel.GetItemString( li_row, "row_status" ) == "U" )
				{
					li_checkUPI++;
				}
			}
			
			if( li_checkUPI == 0 )
			{
				MessageBox.Show( "저장할 내용이 없습니다.", "유리트 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			// Any row with an odometer of 0 stops the save before the database is touched.
			if( dw_fuel.FindRow( "fuelkm = 0", 1, dw_fuel.RowCount ) > 0 )
			{
				MessageBox.Show( "주행거리가 입력되지 않은 내용이 있습니다.\r\n\r\n확인후 저장하십시오.", "유리트 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			

			for( li_row = 1; li_row < dw_fuel.RowCount + 1; li_row++ )
			{
				// Each date must be exactly eight characters long and contain no space. A
				// seven-character value, or eight characters that include a space, stops the save
				// with a warning.
				if( dw_fuel.GetItemString( li_row, "fueldate").Length != 8 )
				{
					MessageBox.Show( "주행일자가 올바르게 입력되지 않은 내용이 있습니다.\r\n\r\n확인후 저장하십시오.\r\n\r\n예) 2020/05/10", "유리트 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
				if( dw_fuel.GetItemString( li_row, "fueldate").IndexOf( " " ) > -1 )
				{
					MessageBox.Show( "주행일자가 올바르게 입력되지 않은 내용이 있습니다.\r\n\r\n확인후 저장하십시오.\r\n\r\n예) 2020/05/10", "유리트 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
			}
			
			dw_fuel.AcceptText( );
			
			
			
			// The connection is opened only when it is closed, but it is closed unconditionally at
			// the end and on a write failure.
			if( oleDbConnection1.State == System.Data.ConnectionState.Closed )
			{
				oleDbConnection1.Open( );
			}
			
			
			
			ls_sql=" select ";
			ls_sql=ls_sql+"		carid ";
			ls_sql=ls_sql+"	from ";
			ls_sql=ls_sql+"		carInformationTable ";
			ls_sql=ls_sql+"	where ";
			ls_sql=ls_sql+"		carName = @carName";
				
			
			oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
			oleDbCommand1.Parameters.Add( "@carName", this.comboBoxCar.SelectedItem.ToString() );
			li_carid = Convert.ToInt32( oleDbCommand1.ExecuteScalar( ).ToString( ) );
			oleDbCommand1.Dispose( );
			
			
			
			for( li_row=dw_fuel.RowCount; li_row > 0; li_row-- )
			{
				
				
				if( li_row == dw_fuel.RowCount )
				{
					li_distance = 0;
					li_prev = dw_fuel.RowCount;
				}
				else
				{
					
					li_distance = Convert.ToInt32( dw_fuel.GetItemDouble( li_row, "fuelkm" ) - dw_fuel.GetItemDouble( li_prev, "fuelkm" ) );
					
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						ls_sql = " update ";
						ls_sql=ls_sql+"		oilTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		carKMDistance = @carKMDistance ";
                        ls_sql=ls_sql+"	where ";
                        ls_sql=ls_sql+"		oilID = @oilID ";
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@carKMDistance", li_distance );
						oleDbCommand1.Parameters.Add( "@oilID", dw_fuel.GetItemDouble( li_prev, "fuelid" ) );
                        oleDbCommand1.ExecuteNonQuery( );
                        oleDbCommand1.Dispose( );
                        
                        
						li_prev = li_row;
						
					}
					else if( li_row > 1 )
					{
						ls_sql = " update ";
						ls_sql=ls_sql+"		oilTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		carKMDistance = 0, ";
                        ls_sql=ls_sql+"		oilAmount = 0 ";
                        
                        ls_sql=ls_sql+"	where ";
                        ls_sql=ls_sql+"		oilID = @oilID ";
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@oilID", dw_fuel.GetItemDouble( li_row, "fuelid" ) );
                        oleDbCommand1.ExecuteNonQuery( );
                        oleDbCommand1.Dispose( );
					}
				}
				
				
				if( dw_fuel.GetItemString( li_row, "row_status" ) == "I" )
				{
					ld_b_no = 0;
					ls_bankname = "";
					
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						ls_sql=" select ";
						ls_sql=ls_sql+"		oilbankname ";
						ls_sql=ls_sql+"	from ";
						ls_sql=ls_sql+"		oilBankTable ";
						ls_sql=ls_sql+"	where ";
						ls_sql=ls_sql+"		oilbankid = @oilbankid ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@oilbankid", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
						try
						{
							ls_bankname = oleDbCommand1.ExecuteScalar( ).ToString( );
						}
						catch( Exception e )
						{
							MessageBox.Show( ls_sql, e.Message );
						}
						oleDbCommand1.Dispose( );
						
						
						ls_sql=" insert into carOutputTable ";
						ls_sql=ls_sql+"		(b_date, b_type, b_note, b_money, b_km, b_memo, carid) ";
						ls_sql=ls_sql+"	values ";
						ls_sql=ls_sql+"		(@b_date, @b_type, @b_note, @b_money, @b_km, @b_memo, @carid) ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						oleDbCommand1.Parameters.Add( "@b_date", dw_fuel.GetItemString( li_row, "fueldate" ) );
						oleDbCommand1.Parameters.Add( "@b_type", "주유비" );
						oleDbCommand1.Parameters.Add( "@b_note", ls_bankname + " 주유" );
						// The amount comes from the row's oil_money, which dw_fuel_ItemChanged
						// keeps equal to oilamount times payperliter.
						oleDbCommand1.Parameters.Add( "@b_money", dw_fuel.GetItemDouble( li_row, "oil_money" ) );
						oleDbCommand1.Parameters.Add( "@b_km", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
						if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
						{
							oleDbCommand1.Parameters.Add( "@b_memo", " " );
						}
						else
						{
							oleDbCommand1.Parameters.Add( "@b_memo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
						}
						oleDbCommand1.Parameters.Add( "@carid", li_carid );
						oleDbCommand1.ExecuteNonQuery( );
						oleDbCommand1.Dispose( );
						
						
						ls_sql=" select ";
						ls_sql=ls_sql+"		max (b_no) ";
						ls_sql=ls_sql+"	from ";
						ls_sql=ls_sql+"		carOutputTable ";
						
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						try
						{
							// A failed lookup of the highest b_no links the fuel record to expense
							// number 0.
							ld_b_no = Convert.ToDouble( oleDbCommand1.ExecuteScalar( ).ToString( ) );
						}
						catch( Exception )
						{
							ld_b_no = 0;
						}
						oleDbCommand1.Dispose( );
					}
					
					li_distance = 0;
					ls_sql=" insert ";
					ls_sql=ls_sql+"	into oilTable ";
					ls_sql=ls_sql+"		(carid, oilDate, oilBankID, oilAmount, moneyPerLiter, carKM, carKMDistance, oilmemo, b_no) ";
					ls_sql=ls_sql+"	values ";
					ls_sql=ls_sql+"		(@carid, @oilDate, @oilBankID, @oilAmount, @moneyPerLiter,@carKM,@carKMDistance, @oilmemo, @b_no) ";
					
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					oleDbCommand1.Parameters.Add( "@carid", li_carid );
					oleDbCommand1.Parameters.Add( "@oilDate", dw_fuel.GetItemString( li_row, "fueldate" ) );
					oleDbCommand1.Parameters.Add( "@oilBankID", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
					oleDbCommand1.Parameters.Add( "@oilAmount", dw_fuel.GetItemDouble( li_row, "oilamount" ) );
					oleDbCommand1.Parameters.Add( "@moneyPerLiter", dw_fuel.GetItemDouble( li_row, "payperliter" ) );
					oleDbCommand1.Parameters.Add( "@carKM", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
					oleDbCommand1.Parameters.Add( "@carKMDistance", li_distance );
					if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", " " );
					}
					else
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
					}
					oleDbCommand1.Parameters.Add( "@b_no", ld_b_no );
					
					try
					{
						oleDbCommand1.ExecuteNonQuery( );
						
					}
					catch( Exception e )
					{
						// A failed write ends the save: the rows keep their edits and no
						// other record's ID is taken for this row.
						MessageBox.Show( e.Message );
						oleDbCommand1.Dispose( );
						oleDbConnection1.Close( );
						return;
					}
					oleDbCommand1.Dispose( );
					
					
					ls_sql=" select ";
					ls_sql=ls_sql+"		max (oilID) ";
					ls_sql=ls_sql+"	from ";
					ls_sql=ls_sql+"		oilTable ";
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					// Writing the new ID back into the grid lets the newer rows, handled next,
					// store their distance on this record.
					li_fuelid = Convert.ToInt64( oleDbCommand1.ExecuteScalar( ).ToString( ) );
					oleDbCommand1.Dispose( );
					
					dw_fuel.SetItemDouble( li_row, "fuelid", li_fuelid );
					
				}
				else if( dw_fuel.GetItemString( li_row, "row_status" ) == "U" )
				{
					if( dw_fuel.GetItemDouble( li_row, "oilbank" ) > 0 )
					{
						
						ls_sql = " update ";
						ls_sql=ls_sql+"		carOutputTable ";
	                    ls_sql=ls_sql+"	set ";
                        ls_sql=ls_sql+"		b_money = @b_money, ";
						ls_sql=ls_sql+"		b_date = @b_date, ";
						ls_sql=ls_sql+"		b_memo = @b_memo ";
                        ls_sql=ls_sql+" where ";
                        ls_sql=ls_sql+"		b_no = @b_no ";
                        
                        
						oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
						// As with inserts, the stored amount is the grid's oil_money rather than a
						// product computed here.
						oleDbCommand1.Parameters.Add( "@b_money", dw_fuel.GetItemDouble( li_row, "oil_money" ) );
						oleDbCommand1.Parameters.Add( "@b_date", dw_fuel.GetItemString( li_row, "fueldate" ) );
						
						if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
						{
							oleDbCommand1.Parameters.Add( "@b_memo", " " );
						}
						else
						{
							oleDbCommand1.Parameters.Add( "@b_memo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
						}
						oleDbCommand1.Parameters.Add( "@b_no", dw_fuel.GetItemDouble( li_row, "b_no" ) );

						oleDbCommand1.ExecuteNonQuery( );
						oleDbCommand1.Dispose( );
					}
					
					
					ls_sql = " update ";
					ls_sql=ls_sql+"		oilTable ";
                    ls_sql=ls_sql+"	set ";
                    ls_sql=ls_sql+"		oilDate = @oilDate, ";
					ls_sql=ls_sql+"		oilBankID = @oilBankID, ";
					ls_sql=ls_sql+"		oilAmount = @oilAmount, ";
					ls_sql=ls_sql+"		moneyPerLiter = @moneyPerLiter, ";
					ls_sql=ls_sql+"		carKM = @carKM, ";
					ls_sql=ls_sql+"		oilmemo = @oilmemo ";
                    ls_sql=ls_sql+"	where ";
                    ls_sql=ls_sql+"		oilid = @fuelid ";
                    
					oleDbCommand1 = new OleDbCommand( ls_sql, oleDbConnection1 );
					
					
					oleDbCommand1.Parameters.Add( "@oilDate", dw_fuel.GetItemString( li_row, "fueldate" ) );
					oleDbCommand1.Parameters.Add( "@oilBankID", dw_fuel.GetItemDouble( li_row, "oilbank" ) );
					oleDbCommand1.Parameters.Add( "@oilAmount", dw_fuel.GetItemDouble( li_row, "oilamount" ) );
					oleDbCommand1.Parameters.Add( "@moneyPerLiter", dw_fuel.GetItemDouble( li_row, "payperliter" ) );
					oleDbCommand1.Parameters.Add( "@carKM", dw_fuel.GetItemDouble( li_row, "fuelkm" ) );
					
					if( dw_fuel.GetItemString( li_row, "oilmemo" ).Trim( ).Equals( "" ) )
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", " " );
					}
					else
					{
						oleDbCommand1.Parameters.Add( "@oilmemo", dw_fuel.GetItemString( li_row, "oilmemo" ) );
					}
					
					oleDbCommand1.Parameters.Add( "@fuelid", dw_fuel.GetItemDouble( li_row, "fuelid" ) );

					
					try
					{
						oleDbCommand1.ExecuteNonQuery();
						
					}
					catch( Exception e )
					{
						// A failed update ends the save with the connection closed. Rows above
						// this one stay unsaved, and the grid is not reread.
						MessageBox.Show( e.Message );
						oleDbCommand1.Dispose( );
						oleDbConnection1.Close( );
						return;
					}
					oleDbCommand1.Dispose( );
				}
			}
					

			oleDbConnection1.Close( );
			
			// Rereading after the writes replaces the grid with the stored data, including the new
			// IDs and distances.
			readFuel( );
			
			MessageBox.Show( "저장되었습니다.", "유리트 간편장부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			
			
			
		}
		
		private void comboBoxFuelSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both sort combo boxes run the same fixed sort, and the index chosen does not change
			// the order.
			sortFuelList( );
		}
		
		private void comboBoxFuelSort2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			sortFuelList( );
		}
		
		/// <summary>
		/// Sorts by date, newest first, breaking ties by the higher fuelid. In that order the last
		/// row is the oldest entry, which matches how the save and recalculation loops walk rows
		/// from the bottom up.
		/// </summary>
		private void sortFuelList( )
		{
			if( dw_fuel.RowCount > 0 )
			{
				dw_fuel.SetSort( "fueldate d, fuelid d" );
				dw_fuel.Sort( );
			}
		}
		
		private void pictureBoxBt2_Click(object sender, System.EventArgs e)
		{
			// 주유비 관리
			if( comboBoxCar.SelectedIndex < 4 )
			{
				// Indices 0 to 3 of comboBoxCar are refused with this warning, and the fuel panel
				// stays hidden.
				MessageBox.Show( "[차량 선택] 목록에서 차량을 우선 선택해주십시오.", "유리트 차계부", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}
			
			ii_selectedPanel = 2;
			
			// Layout is suspended so that hiding, shrinking and moving the panels is applied in
			// one pass when ResumeLayout runs.
			this.SuspendLayout( ); 
			
			panel1.Visible = false;
			panel3.Visible = false;
			panel4.Visible = false;
			panel5.Visible = false;
			panel6.Visible = false;
			
			// Each hidden panel is shrunk to 1×1 at a small offset, and panel2 alone gets the
			// working location and size.
			panel1.Location = new Point(1, 1);
			panel1.Size = new Size(1, 1);
			
			panel3.Location = new Point(3, 3);
			panel3.Size = new Size(1, 1);
			
			panel4.Location = new Point(4, 4);
			panel4.Size = new Size(1, 1);
			
			panel5.Location = new Point(5, 5);
			panel5.Size = new Size(1, 1);
			
			panel6.Location = new Point(6, 6);
			panel6.Size = new Size(1, 1);
			
			panel2.Location = new Point(112, 26);
			panel2.Size = new Size(687, 407);
			panel2.Visible = true;
			
			loadOilBankComboBox( );
			// Setting these indices raises SelectedIndexChanged when the value actually changes,
			// which runs sortFuelList.
			comboBoxFuelSort.SelectedIndex = 0;
			comboBoxFuelSort2.SelectedIndex = 1;
			
			this.ResumeLayout( );
			
			// readFuel runs after layout resumes, to fill the grid for the selected car.
			readFuel( );
		}
		
		/// <summary>
		/// Keeps oil_money equal to oilamount times payperliter; for example, 30 litres at 1600
		/// gives 48000. It also flags the current row "U" unless it is a new "I" row, which must
		/// stay an insert.
		/// </summary>
		private void dw_fuel_ItemChanged(object sender, Sybase.DataWindow.ItemChangedEventArgs e)
		{
			// AcceptText is needed so that GetItemDouble sees the value just typed rather than the
			// old one.
			dw_fuel.AcceptText( );
			
			
			if( e.ColumnName.Equals( "oilamount" ) )
			{
				dw_fuel.SetItemDouble( e.RowNumber, "oil_money", dw_fuel.GetItemDouble( e.RowNumber, "oilamount" ) * dw_fuel.GetItemDouble( e.RowNumber, "payperliter" ) );
			}
			if( e.ColumnName.Equals( "payperliter" ) )
			{
				dw_fuel.SetItemDouble( e.RowNumber, "oil_money", dw_fuel.GetItemDouble( e.RowNumber, "oilamount" ) * dw_fuel.GetItemDouble( e.RowNumber, "payperliter" ) );
			}
			
			if( dw_fuel.GetItemString( dw_fuel.CurrentRow, "row_status" ) != "I" )
			{
				dw_fuel.SetItemString( dw_fuel.CurrentRow, "row_status", "U" );
			}

		}
		
		private void dw_fuel_ItemFocusChanged(object sender, Sybase.DataWindow.ItemFocusChangedEventArgs e)
		{
			// 만약 조회모드이면
			// 수정불가능하도록 처리한다.
			if( ib_fuelRetrieve ) return;
			
			// Focusing the date column opens a modal calendar. Only when the dialog reports that
			// apply was chosen is the short-form date written and the row flagged.
			if( e.ColumnName.Equals( "fueldate" ) )
			{
				// 주행일자용 달력을 띄운후...
				Lanrerel.FormCalendar lform_calendar = new Lanrerel.FormCalendar( );
				lform_calendar.ShowDialog( );
				if( lform_calendar.getApplyChecked( ) )
				{
					dw_fuel.SetItemString( dw_fuel.CurrentRow, "fuelDate", lform_calendar.getSelectedDateShortForm( ) );
					
					if( dw_fuel.GetItemString( dw_fuel.CurrentRow, "row_status" ) != "I" )
					{
						dw_fuel.SetItemString( dw_fuel.CurrentRow, "row_status", "U" );
					}
				}
				
				// Putting focus on the oilbank column moves it off the date column once the dialog
				// has closed.
				dw_fuel.Focus( );
				dw_fuel.SetColumn( "oilbank" );
			}
			
			// After every focus change the date column is protected; dw_fuel_MouseMove lifts the
			// protection on each mouse move over the grid.
			dw_fuel.Modify( "fueldate.protect = '1'" );
		}

		private void dw_fuel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Runs on every mouse move, so the date column stays protected only until the pointer
			// next moves.
			dw_fuel.Modify( "fueldate.protect = '0'" );
		}

		private void dw_fuel_RowFocusChanging(object sender, Sybase.DataWindow.RowFocusChangingEventArgs e)
		{
			if( ib_fuelRetrieve ) return;
			
			// The old row is unselected only when its number lies between 1 and RowCount. The new
			// row is highlighted when its number is above zero.
			if( e.CurrentRowNumber < dw_fuel.RowCount + 1 && e.CurrentRowNumber > 0 && dw_fuel.RowCount > 0 )
			{
				dw_fuel.SelectRow( e.CurrentRowNumber , false );
			}
				
			if( e.NewRowNumber > 0 && dw_fuel.RowCount > 0 )
			{
				dw_fuel.SelectRow( e.NewRowNumber, true );
			}
		}
		
		
	}
	
	
	
}
