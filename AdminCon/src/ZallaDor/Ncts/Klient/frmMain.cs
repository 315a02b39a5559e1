/*
 * Hides navigation-bar groups, fills the user list from the application server, scrambles a
 * password into Base64 and builds the application server URL from a database source. The user list
 * keeps its DataTable and sorted DataView in form fields. Each list item carries its row's Id in
 * Tag, so a user can be reselected by Id after a reload.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraNavBar;
using ZallaDor.Framework;
using System.Security.Principal;
using ZallaDor.Framework.Win;
using System.Security.Policy;

namespace ZallaDor.Ncts.Klient
{
	public partial class frmMain : DevExpress.XtraEditors.XtraForm
	{
		private void SkryjSkupinuVSideBarControlu(Skupina TypSkupiny)
		{
			// A group is handled only when SkupinaZobrazena reports it shown, and its menu item is
			// then disabled. TimeStamper has no menu item here.
			switch(TypSkupiny)
			{
				case Skupina.AplikačníServer:
					if(SkupinaZobrazena(this.gAplikačníServer))
					{
						ZobrazAExpanduj(this.gAplikačníServer, false);
						miAplikačníServer.Enabled = false;
					}
					break;
				case Skupina.AdresářeAS:
					if(SkupinaZobrazena(this.gAdresářeAS))
					{
						ZobrazAExpanduj(this.gAdresářeAS, false);
						miAdresářeAS.Enabled = false;
					}
					break;
				case Skupina.SprávaCertifikátů:
					if(SkupinaZobrazena(this.gSprávaCertifikátů))
					{
						ZobrazAExpanduj(this.gSprávaCertifikátů, false);
						miSprávaCertifikátů.Enabled = false;
					}
					break;
				case Skupina.SprávaUživatelů:
					if(SkupinaZobrazena(this.gSprávaUživatelů))
					{
						ZobrazAExpanduj(this.gSprávaUživatelů, false);
						miSprávaUživatelů.Enabled = false;
					}
					break;
				case Skupina.TimeStamper:
					if(SkupinaZobrazena(this.gTimeStamper))
					{
						ZobrazAExpanduj(this.gTimeStamper, false);
					}
					break;
			}
			this.sbcMain.Refresh();
		}
		
		private void NaplňSeznamUživatelů(int UživatelID)
		{			
			this.dtUživatelé = AppServer.NačtiSeznamUživatelů();
			// The view takes the original rows sorted by Jmeno, which sets the list order, and
			// edits are turned off.
			this.dvUživatelé = new DataView(this.dtUživatelé, "", "Jmeno", DataViewRowState.OriginalRows);
			this.dvUživatelé.AllowEdit = false;
			this.dvUživatelé.AllowNew = false;
			this.dvUživatelé.AllowDelete = false;
			
			ListViewItem item;
			DataRow drUživatel;
			
			ListViewItem[] itmsItems = new ListViewItem[this.dvUživatelé.Count];
			for(int i=0;i < this.dvUživatelé.Count;i++)
			{
				drUživatel = this.dvUživatelé[i].Row;
				
				item = new ListViewItem(drUživatel["Jmeno"] == System.DBNull.Value ? "" : drUživatel["Jmeno"].ToString());
				item.SubItems.Add(drUživatel["Login"] == System.DBNull.Value ? "" : drUživatel["Login"].ToString());
				item.SubItems.Add(drUživatel["Pracoviste"] == System.DBNull.Value ? "" : drUživatel["Pracoviste"].ToString());
				// Tag holds the raw Id value, and the selection loop below casts it to int to find
				// the requested user.
				item.Tag = drUživatel["Id"];
				
				itmsItems[i] = item;
			}

			lvUživatelé.Items.Clear();
			lvUživatelé.Items.AddRange(itmsItems);	
			lvUživatelé.Focus();
			lvUživatelé.Select();	
		
			// A negative Id selects the first item, or nothing when the list is empty. Otherwise
			// every item with a matching Id is selected, and no match leaves nothing selected.
			if(UživatelID < 0)
			{
				lvUživatelé.Select();
				if(lvUživatelé.Items.Count == 0)
					return;
				lvUživatelé.Items[0].Selected = true;
				lvUživatelé.Items[0].Focused = true;
				lvUživatelé.Items[0].EnsureVisible();
				return;
			}
			
			for(int i=0;i < lvUživatelé.Items.Count;i++)
			{
				if((int)lvUživatelé.Items[i].Tag == UživatelID)
				{
					lvUživatelé.Items[i].Selected = true;
					lvUživatelé.Items[i].Focused = true;
					lvUživatelé.Items[i].EnsureVisible();
				}
			}
		}
		
		private string ZakryptujHeslo(string heslo)
		{
			System.Random rnd = new Random();
			
			for(int i=0;i < 10;i++)
			{
				// Each pass adds one random character with code 32 to 125 on both sides, since
				// Next's upper bound is exclusive. A 4-character password therefore grows to 24
				// characters before ISO-8859-2 encoding and Base64.
				heslo = ((char)rnd.Next(32,126)).ToString() + heslo + ((char)rnd.Next(32,126)).ToString();
			}
			
			return System.Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-2").GetBytes(heslo)); 
		}
		
		// nastavuje IP adresu a port byl předán jako parametr Datasource
		private string PřidejDBSourcedoURL(string URL, string DBSource)
		{
			if(DBSource.Trim() == string.Empty)
				return URL;
			
			char[] ch = @"\/".ToCharArray();
			// Only the text before the first slash or backslash is used as the host, so
			// "(local)\SQL" becomes 127.0.0.1.
			string[] strDatabase = DBSource.Split(ch, 2);
			if(strDatabase.Length != 0)
			{
				// nezadána adresa URL
				if(URL.Trim() == string.Empty)
				{
					if(strDatabase[0].ToLower() == "(local)")
					{
						strDatabase[0] = "127.0.0.1";
					}
					
					URL = "http://" + strDatabase[0] + ":3578/AppServer.rem";
				}
				else
				{
					ch = ":".ToCharArray();
					string[] strAdresa = URL.Split(ch);

					if(strDatabase[0].ToLower() == "(local)")
					{
						strDatabase[0] = "127.0.0.1";
					}
					
					if(strAdresa.Length == 3)
					{
						URL = "http://" + strDatabase[0] + ":" + strAdresa[2];
					}
					else // nezadán port
					{
						URL = "http://" + strDatabase[0] + ":3578/AppServer.rem";
					}					
				}
			}			
			
			return URL;
		}
	}
}
