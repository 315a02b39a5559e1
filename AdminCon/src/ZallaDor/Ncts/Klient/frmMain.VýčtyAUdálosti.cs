/*
 * Holds the main form's enums, a native memory-status struct and its event handlers, plus a
 * list-view comparer. Each handler turns a control event into a call to ProveďAkci, with an Akce
 * value and an argument array, or to KontrolaSprávnostiVyplnění, with an Editory value passed by
 * ref. Directory buttons for the application-server group call ProveďAkci with an
 * EditoryAdresářeAS member and then validate the matching Editory member. Time-stamper directory
 * buttons pass an EditoryAdresářeTS member and leave validation to the field's Leave handler.
 * TextChanged and CheckedChanged handlers only enable the save and cancel buttons of their group.
 */
using ZallaDor.Framework;
using ZallaDor.Ncts.Klient;
using ZallaDor.Framework.Win;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Collections;
using System.ServiceProcess;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Reflection.Emit;
using AdminCon;

namespace ZallaDor.Ncts.Klient
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        #region "struct"
        
        /// <summary>
        /// Sequential layout keeps the fields in declaration order, matching the native
        /// MEMORYSTATUSEX layout, so field order and types must not change.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct MEMORYSTATUSEX
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;

            /// <summary>
            /// The bool argument is ignored; it exists because a C# struct cannot declare its own
            /// parameterless constructor. A default(MEMORYSTATUSEX) instead leaves dwLength at 0,
            /// which the native call needs set to the struct's size.
            /// </summary>
            public MEMORYSTATUSEX(bool init)
            {
                // The size comes from Marshal.SizeOf, the marshalled layout of the nine fields,
                // not from a hand-written constant.
                this.dwLength = (UInt32)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
                this.dwMemoryLoad = 0;
                this.ullTotalPhys = 0;
                this.ullAvailPhys = 0;
                this.ullTotalPageFile = 0;
                this.ullAvailPageFile = 0;
                this.ullTotalVirtual = 0;
                this.ullAvailVirtual = 0;
                this.ullAvailExtendedVirtual = 0;
            }
        }

        #endregion

        #region "enumy"
        
        /// <summary>
        /// Members get implicit values from 0 upward in declaration order. Inserting one in the
        /// middle renumbers every later member, which matters wherever a value is stored or cast to
        /// int.
        /// </summary>
        public enum Akce
        {
            Upravit,
            Přidat,
            Odstranit,
            VybratŠifrovacíCertifikát,
            VybratDešifrovacíCertifikát, 
            Uložit, 
            ImportovatŠifrovacíCertifikát,
            ImportovatDešifrovacíCertifikát, 
            Původní,
            NačteníAktuálníchCertifikátů,
            ImportovatCertifikátKořenovéCertifikačníAutority, 
            Spustit, 
            Zastavit, 
            Restartovat, 
            PřihlásitSe, 
            OdhlásitSe, 
            AToVan, 
            AFromVan, 
            AArchivOdeslané, 
            AArchivPřijaté, 
            AArchivChybné, 
            VyberAdresář, 
            NačteníAktuálníchAdresářů, 
            ZpracováníKonfiguračníhoSouboruAppServeru, 
            KZměnitHeslo, 
            KNačteníKonfiguračníhoSouboruKlienta,
            SDImportAdresáře,
            SDImportDokladu, 
            OProgramu,
            Ukončit,
            ASZměnitHeslo, 
            ZobrazitInfoODešiforvacímCertifikátu,
            ZobrazitNápovědu, 
            ZkomprimovatSoubor,
            OdeslatEMail,
            VybratDešifrovacíCertifikátVyvoz,
            VybratDešifrovacíCertifikátDovoz, 
            ADPH,
            ASObnovitReference,
            VybratDešifrovacíCertifikátZáruky, 
            UpravitFiltr,
            PřidatFiltr,
            OdstranitFiltr,
            VyberAdresářTS,
            NačteníNastaveníTS,
            Orazit,
            TSZobrazFiltr,
            FSInstall,
            NastavitEmailNotifikace
        }
        
        /// <summary>
        /// Values count from 0 by position, so AToVan is 10 here but 0 in EditoryAdresářeAS. Both
        /// enums share member names, yet converting between them by number would pick the wrong
        /// editor.
        /// </summary>
        private enum Editory
        {
            Žádný,
            Všechny, 
            GAplikačníServer, 
            GAdresářeAS, 
            GSprávaCertifikátů, 
            GSprávaUživatelů, 
            CertifikátŠifrovací, 
            CertifikátDešifrovací, 
            CertifikátDešifrovacíVyvoz,
            CertifikátDešifrovacíDovoz,
            AToVan, 
            AFromVan, 
            AArchivOdeslané, 
            AArchivPřijaté, 
            AArchivChybné, 
            ADPH, 
            GKlient, 
            KCestaKDatovémuStroji, 
            KURLAdresaAplikačníhoServeru, 
            KJméno, 
            KČísloJednacíhoPovolení, 
            ASJméno, 
            KFormátRazítka,
            KFormátRazítkaVyvoz,
            KFormátRazítkaDovoz,
            AToECR,
            ADovozPrilohy,
            ADanoveZpravyDovoz,
            CertifikátDešifrovacíZáruky,
            TSAInput, //adresář k timestampování
            TSAOutput, //adresář pro timestampované soubory
            GČasováRazítka,
            AVyvozPrilohy,
            ATranzitPrijatyPrilohy,
            ATranzitVydanyPrilohy
        }

        /// <summary>
        /// A subset of the Editory directory members, passed as the argument of Akce.VyberAdresář.
        /// It has its own numbering from 0, so its values are not interchangeable with Editory
        /// values.
        /// </summary>
        private enum EditoryAdresářeAS
        {
            AToVan, 
            AFromVan, 
            AArchivOdeslané, 
            AArchivPřijaté, 
            AArchivChybné, 
            ADPH, 
            AToECR,
            ADovozPrilohy,
            ADanoveZpravyDovoz,
            AVyvozPrilohy,
            ATranzitPrijatyPrilohy,
            ATranzitVydanyPrilohy
        }
        
        private enum Skupina
        {
            Žádná, 
            AplikačníServer, 
            SprávaUživatelů, 
            TimeStamper,
            SprávaCertifikátů, 
            AdresářeAS, 
            Klient
        }
        
        public enum TémaNápovědy
        {
            Vítejte, 
            OProgramu, 
            AplikačníServer, 
            Adresáře, 
            CertifikátyProŠifrováníADešifrování, 
            ImportKořenovéhoCertifikátu, 
            ImportŠifrovacíhoCertifikátu, 
            ImportDešifrovacíhoCertifikátu,
            SprávaUživatelů, 
            UpravitÚdajeOUživateli, 
            PřidatNovéhoUživatele,
            OdstranitUživatele,
            KlientEClocan,
            SprávaDatabáze
        }
        
        /// <summary>
        /// Arguments for Akce.VyberAdresářTS. Numbered 0 and 1 here, but TSAInput is 29 in Editory.
        /// </summary>
        private enum EditoryAdresářeTS
        {
            TSAInput,
            TSAOutput
        }
        #endregion

        #region "události"
        
        
        /// <summary>
        /// The directory action runs first and validation only after it returns, both for the same
        /// transit directory.
        /// </summary>
        private void button_A_TranzitVydanyPrilohy_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, new object[] { EditoryAdresářeAS.ATranzitVydanyPrilohy });
            Editory editorAdresáře = Editory.ATranzitVydanyPrilohy;
            // The argument is passed by ref, so it must be a local variable rather than an enum
            // constant. Any value the callee writes back is discarded when the handler ends.
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }
        
        /// <summary>
        /// Leave handlers validate only. A value typed by hand is checked when focus moves away,
        /// without opening a picker.
        /// </summary>
        private void buttonEdit_A_DovozPrilohy_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.ADovozPrilohy;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void buttonEdit_A_VyvozPrilohy_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.AVyvozPrilohy;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void buttonEdit_A_TranzitPrijaty_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.ATranzitPrijatyPrilohy;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void buttonEdit_A_TranzitVydany_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.ATranzitVydanyPrilohy;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        /// <summary>
        /// Same pick-then-validate order as the transit button, for the import tax-message
        /// directory.
        /// </summary>
        private void simpleButton_A_DanoveOdpovediDovozu_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, new object[] { EditoryAdresářeAS.ADanoveZpravyDovoz });
            Editory editorAdresáře = Editory.ADanoveZpravyDovoz;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void textEdit_A_DanoveOdpovediDovozu_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.ADanoveZpravyDovoz;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        /// <summary>
        /// The argument arrays in these calls are empty rather than null, so these actions receive
        /// a zero-length array.
        /// </summary>
        private void simpleButton_RefillRefTable_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.ASObnovitReference, new object[] { });
        }

        private void btSetEmailNotification_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.NastavitEmailNotifikace, new object[] { });            
        }

        private void buttonEdit_SC_DešifrovacíZáruky_ButtonClick(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VybratDešifrovacíCertifikátZáruky, new object[] { });
        }

        /// <summary>
        /// This is the only certificate check in this part of the form. The ButtonClick handler
        /// above selects the certificate but does not validate it.
        /// </summary>
        private void buttonEdit_SC_DešifrovacíZáruky_Leave(object sender, EventArgs e)
        {
            Editory editor = Editory.CertifikátDešifrovacíZáruky;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        /// <summary>
        /// Any edit enables both the save and cancel buttons of the directory group. Nothing here
        /// checks whether the text differs from the stored value.
        /// </summary>
        private void textBox_CMR_NP2_TextChanged(object sender, EventArgs e)
        {
            this.button_A_Uložit.Enabled = true;
            this.button_A_Zrušit.Enabled = true;
        }


        /// <summary>
        /// Unlike the application-server directory buttons, this does not validate after picking.
        /// The check waits for buttonEdit_TS_A_Input_Leave.
        /// </summary>
        private void button_TS_A_Input_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresářTS, new object[] { EditoryAdresářeTS.TSAInput });
        }

        private void buttonEdit_TS_A_Input_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.TSAInput;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void button_TS_A_Output_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresářTS, new object[] { EditoryAdresářeTS.TSAOutput });
        }

        /// <summary>
        /// Shared by the time-stamper directory fields. Any change enables both time-stamper
        /// buttons.
        /// </summary>
        private void buttonEdit_TS_A_TextChanged(object sender, EventArgs e)
        {
            this.button_TS_Uložit.Enabled = true;
            this.button_TS_Zrušit.Enabled = true;
        }

        private void buttonEdit_TS_A_Output_Leave(object sender, EventArgs e)
        {
            Editory editorAdresáře = Editory.TSAOutput;
            KontrolaSprávnostiVyplnění(ref editorAdresáře);
        }

        private void checkEdit_Razítkuj_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_Razítkuj.Checked)
            {
                string soubor_route_ClockServer_config = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "BRADATIA.TimeStamper.exe.config");

                string cesta_ClockServer = System.IO.Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ICATSPClient");

            }
            // The buttons are enabled whether the box was checked or unchecked, so both directions
            // count as unsaved changes.
            this.button_TS_Uložit.Enabled = true;
            this.button_TS_Zrušit.Enabled = true;
        }

        private void button_TS_Uložit_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.Uložit, new object[] { });
        }

        /// <summary>
        /// Cancel does not undo edits field by field. It runs the load action for the time-stamper
        /// settings instead.
        /// </summary>
        private void button_TS_Zrušit_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.NačteníNastaveníTS, new object[] { });
        }

        private void button_TS_ZobrazFiltr_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.TSZobrazFiltr, new object[] { });
        }

        /// <summary>
        /// Switching the navigation bar's active group is the whole handler; no action is
        /// dispatched.
        /// </summary>
        private void miTS_Zobrazit_Click(object sender, EventArgs e)
        {
            sbcMain.ActiveGroup = gTimeStamper;
        }

        /// <summary>
        /// These menu items send the same Akce values and arguments as the matching time-stamper
        /// buttons, so both paths behave alike.
        /// </summary>
        private void miTS_ZobrazitFiltr_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.TSZobrazFiltr, new object[] { });
        }

        private void miTS_InputDir_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresářTS, new object[] { EditoryAdresářeTS.TSAInput });
        }

        private void miTS_OutputDir_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresářTS, new object[] { EditoryAdresářeTS.TSAOutput });
        }

        /// <summary>
        /// The stamp action is sent with no arguments, so any directories it uses must come from
        /// state outside this handler.
        /// </summary>
        private void miTS_StampAll_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.Orazit, new object[] { });
        }

        private void pnlAplikačníServer_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes. A form shown modally is not disposed when it
        /// closes, hence the explicit Dispose afterwards.
        /// </summary>
        private void btnUcet_Click(object sender, EventArgs e)
        {
            frm_ChangeServiceLogin form = new frm_ChangeServiceLogin();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnFSInstall_Click(object sender, EventArgs e)
        {
            ProveďAkci(Akce.FSInstall, new object[] { });
        }
        #endregion

        private void Label10_DoubleClick(object sender, EventArgs e)
        {
          

        }

        private void buttonEdit_A_DPH_EditValueChanged(object sender, System.EventArgs e)
        {

        }

        private void buttonEdit_A_DovozPrilohy_EditValueChanged(object sender, System.EventArgs e)
        {

        }
    }

    #region "pomocný třída"

    /// <summary>
    /// Compares two ListViewItems by the text of a single column. For example, an instance passed
    /// to a ListView's ListViewItemSorter sorts rows by that column.
    /// </summary>
    public class ListViewItemComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Index into SubItems. Index 0 is the item's own text, so the default constructor sorts by
        /// the first column.
        /// </summary>
        private int col;

        public ListViewItemComparer() 
        {
            col = 0;
        }

        /// <summary>
        /// The column is not range-checked here. An index past a row's sub-items makes Compare
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public ListViewItemComparer(int column)
        {
            col = column;
        }

        /// <summary>
        /// Both arguments are cast to ListViewItem, so any other type throws InvalidCastException.
        /// String.Compare is culture-aware and compares text, not numbers: "10" sorts before "9",
        /// and a null text sorts before any string.
        /// </summary>
        public int Compare(object x, object y)
        {
            return String.Compare( ((ListViewItem)x).SubItems[col].Text,
                                   ((ListViewItem)y).SubItems[col].Text);
        }
    }
    #endregion
}
