/*
 * Modal dialog that creates or edits one user account, with its name, login, workplace, code,
 * password and permission bit mask. The constructor stores the user object and the main form,
 * builds the controls, and for an existing user copies the fields into the editors and the mask
 * into the check boxes through NastavOprávnění. AktualizujUživatele does the reverse: it copies
 * the editors back, hashes a newly entered password through the application server with the user's
 * GUID, and rebuilds the mask from the boxes. CheckedChanged handlers keep each tab's foreign
 * sending box usable only while a sending right on that tab is ticked. Leave handlers mark an
 * empty name, an empty login or a login taken by another user. The two-factor reset clears the
 * stored key and date on the same user object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Most editors and check boxes are public fields, so code outside the dialog can read or
	/// change them directly. Labels, panels and tab pages stay private.
	/// </summary>
	public class frmEditUser : DevExpress.XtraEditors.XtraForm
	{
        private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.LabelControl label6;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.PanelControl panel2;
		private DevExpress.XtraEditors.LabelControl label5;
		private DevExpress.XtraEditors.LabelControl label10;

		public DevExpress.XtraEditors.TextEdit ediJmeno;
		public DevExpress.XtraEditors.TextEdit ediLogin;
		private DevExpress.XtraEditors.PanelControl panel3;
		/// <summary>
		/// The designer creates this box disabled. The constructor enables it for a new user and
		/// the "Nové heslo" handler enables it for an existing one. Its Enabled state, not its
		/// text, decides whether AktualizujUživatele writes a new hash.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit ediHeslo;
		public DevExpress.XtraEditors.TextEdit ediPracoviste;
		public DevExpress.XtraEditors.SimpleButton btnNovéHeslo;
		public DevExpress.XtraEditors.CheckEdit cbPřihlášení;
		public DevExpress.XtraEditors.CheckEdit cbAdministrátor;
		public DevExpress.XtraEditors.SimpleButton btnZrušit;
		public DevExpress.XtraEditors.SimpleButton btnOK;
		public System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>
        /// The user being edited. The constructor, AktualizujUživatele, the F1 handler, the login
        /// check and the two-factor methods all read or write this field, so it must be set before
        /// any of them run.
        /// </summary>
        public ZallaDor.Ncts.Klient.Uživatel UživatelInfo;
        /// <summary>
        /// Gives access to AppServer for password hashing, login lookup and the signed-in user's
        /// Id, and to ProveďAkci for help topics.
        /// </summary>
        public frmMain frmMain;
        public DevExpress.XtraEditors.CheckEdit cbPrevzetiDovozF;
		public DevExpress.XtraEditors.CheckEdit cbPrevzetiDovozP;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniDovozC;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniDovozF;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniDovozP;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniDovoz;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniDovoz;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraEditors.LabelControl lblOAdmin;
		public DevExpress.XtraEditors.CheckEdit cbProhlíženíP;
		public DevExpress.XtraEditors.CheckEdit cbOdesláníV;
		public DevExpress.XtraEditors.CheckEdit cbProhlíženíF;
		public DevExpress.XtraEditors.CheckEdit cbOdesláníP;
		public DevExpress.XtraEditors.CheckEdit cbOdesláníC;
		public DevExpress.XtraEditors.CheckEdit cbVytvořeníV;
		public DevExpress.XtraEditors.CheckEdit cbPřevzetíP;
		public DevExpress.XtraEditors.CheckEdit cbVytvořeníP;
		public DevExpress.XtraEditors.CheckEdit cbPřevzetíF;
		private DevExpress.XtraEditors.LabelControl label7;
		private DevExpress.XtraEditors.LabelControl label9;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.LabelControl label13;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniVyvozVystup;
		private DevExpress.XtraEditors.LabelControl label14;
        public DevExpress.XtraEditors.CheckEdit cbPrevzetiVF;
		private DevExpress.XtraEditors.LabelControl label12;
        public DevExpress.XtraEditors.CheckEdit cbPrevzetiVP;
		private DevExpress.XtraEditors.LabelControl label11;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniVyvozC;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniVyvoz;
        public DevExpress.XtraEditors.CheckEdit cbProhlizeniVF;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniVyvozVystup;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniVP;
        public DevExpress.XtraEditors.CheckEdit cbOdeslaniVyvoz;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniZarukyP;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniZarukaRegistrace;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniZarukyF;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniZarukaDotaz;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniZarukaRegistrace;
		public DevExpress.XtraEditors.CheckEdit cbPrevzetiZarukyP;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniZarukaDotaz;
		public DevExpress.XtraEditors.CheckEdit cbPrevzetiZarukyF;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		/// <summary>
		/// Holds the user's code. It is copied to and from UživatelInfo.Code the same way as the
		/// other text fields.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit ediCode;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniIntrastatC;
		public DevExpress.XtraEditors.CheckEdit cbPrevzetiIntrastatF;
		public DevExpress.XtraEditors.CheckEdit cbOdeslaniIntrastat;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		public DevExpress.XtraEditors.CheckEdit cbProhlizeniIntrastatP;
		public DevExpress.XtraEditors.CheckEdit cbPrevzetiIntrastatP;
		public DevExpress.XtraEditors.CheckEdit cbVytvoreniIntrastat;
		private DevExpress.XtraEditors.LabelControl labelControl12;
        public DevExpress.XtraEditors.CheckEdit cbProhlizeniIntrastatF;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Enabled only while the user has a stored two-factor key or date. See Reset2FAButton.
        /// </summary>
        public SimpleButton btnReset2FA;
        /// <summary>
        /// Holds the components that take a container in the designer, here the error provider.
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Copies each permission flag into its check box. A flag counts as granted when its bit is
        /// set in the mask. Only a user with an Id other than -1 gets here.
        /// </summary>
        void NastavOprávnění(ZallaDor.Ncts.Klient.Oprávnění UživOprávnění)
		{
			// Each check is a bitwise AND with one flag, so the result does not depend on the
			// other bits. Example: for a mask holding only Přihlášení, every box except
			// cbPřihlášení ends up unchecked, including boxes the designer created checked.
			cbVytvořeníP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvořeníP) > 0;
			cbVytvořeníV.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvořeníV) > 0;
			cbOdesláníP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaníP) > 0;
			cbOdesláníV.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaníV) > 0;
			cbOdesláníC.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaníC) > 0;
			cbProhlíženíP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlíženíP) > 0;
			cbProhlíženíF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlíženíF) > 0;
			cbPřevzetíP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PřevzetíP) > 0;
			cbPřevzetíF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PřevzetíF) > 0;
			cbAdministrátor.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.Administrátor) > 0;
			cbPřihlášení.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.Přihlášení) > 0;
			cbPrevzetiVF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiVF) > 0;
			cbPrevzetiVP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiVP) > 0;
			// This line runs before the two export sending boxes below. If one of those goes from
			// checked to unchecked and leaves both unchecked, their CheckedChanged handler clears
			// this box again.
			cbOdeslaniVyvozC.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniVyvozC) > 0;
			cbProhlizeniVF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniVF) > 0;
			cbProhlizeniVP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniVP) > 0;
			cbOdeslaniVyvozVystup.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniVyvozVystup) > 0;
			cbOdeslaniVyvoz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniVyvoz) > 0;
			cbVytvoreniVyvozVystup.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniVyvozVystup) > 0;
			cbVytvoreniVyvoz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniVyvoz) > 0;
			// The foreign sending boxes are usable only while at least one sending box of their
			// tab is checked. The same rule is applied in the CheckedChanged handlers.
			cbOdesláníC.Enabled = cbOdesláníP.Checked | cbOdesláníV.Checked;
			cbOdeslaniVyvozC.Enabled = cbOdeslaniVyvoz.Checked | cbOdeslaniVyvozVystup.Checked;
			// The import foreign box gets its Enabled state only from
			// cbOdeslaniDovoz_CheckedChanged. That handler runs here only when the loaded import
			// sending bit differs from that box's current state, which starts checked from the
			// designer.
			cbVytvoreniDovoz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniDovoz) > 0;
			cbOdeslaniDovoz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniDovoz) > 0;
			cbOdeslaniDovozC.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniDovozC) > 0;
			cbProhlizeniDovozP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniDovozP) > 0;
			cbProhlizeniDovozF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniDovozF) > 0;
			cbPrevzetiDovozP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiDovozP) > 0;
			cbPrevzetiDovozF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiDovozF) > 0;
			cbVytvoreniZarukaDotaz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniZarukaDotaz) > 0;
			cbVytvoreniZarukaRegistrace.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniZarukaRegistrace) > 0;
			cbOdeslaniZarukaDotaz.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniZarukaDotaz) > 0;
			cbOdeslaniZarukaRegistrace.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniZarukaRegistrace) > 0;
			cbProhlizeniZarukyP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniZarukyP) > 0;
			cbProhlizeniZarukyF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniZarukyF) > 0;
			cbPrevzetiZarukyP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiZarukyP) > 0;
			cbPrevzetiZarukyF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiZarukyF) > 0;
            // Several Intrastat boxes are hidden in the designer, but they are still loaded here
            // and read back in AktualizujUživatele. Their bits therefore stay as stored.
            cbVytvoreniIntrastat.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.VytvoreniIntrastat) > 0;
            cbOdeslaniIntrastat.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniIntrastat) > 0;
            cbOdeslaniIntrastatC.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.OdeslaniIntrastatC) > 0;
            cbProhlizeniIntrastatP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniIntrastatP) > 0;
            cbProhlizeniIntrastatF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.ProhlizeniIntrastatF) > 0;
            cbPrevzetiIntrastatP.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiIntrastatP) > 0;
            cbPrevzetiIntrastatF.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.PrevzetiIntrastatF) > 0;
            cbAdministrátor.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.Administrátor) > 0;
            cbPřihlášení.Checked = (UživOprávnění & ZallaDor.Ncts.Klient.Oprávnění.Přihlášení) > 0;
            // The administrator box is locked when the dialog edits the signed-in account. This
            // keeps an administrator from removing their own administrator right.
            cbAdministrátor.Enabled = (frmMain.AppServer.Uživatel.Id != UživatelInfo.Id);
		}

		/// <summary>
		/// Writes the edited fields and the permission check boxes back into UživatelInfo. The
		/// caller decides whether and when the object is saved.
		/// </summary>
		public void AktualizujUživatele()
		{
			// The text fields are copied as typed, with no trimming and no validation. The Leave
			// handlers only show error icons.
			UživatelInfo.Jméno = ediJmeno.Text;
			UživatelInfo.Login = ediLogin.Text;
			UživatelInfo.Pracoviště = ediPracoviste.Text;
			UživatelInfo.Code = ediCode.Text;
			// A new GUID is made only when none is stored. An existing GUID is kept because stored
			// password hashes are computed with it.
			if ((UživatelInfo.Guid == null) || (UživatelInfo.Guid == ""))
			{
				UživatelInfo.Guid = Guid.NewGuid().ToString();
			}
			if (ediHeslo.Enabled)
			{
				// The hash is built from the password and the GUID, so the GUID must be set before
				// this line. If the password box is disabled, the stored hash is left as it is.
				// That happens when editing an existing user until "Nové heslo" is confirmed.
				UživatelInfo.Heslo = frmMain.AppServer.GetPwdHash(ediHeslo.Text, UživatelInfo.Guid);
			}

			// The permissions start from zero and are rebuilt from the check boxes. An unchecked
			// box clears its flag. Any flag that has no check box in this dialog is cleared as
			// well.
			UživatelInfo.Oprávnění = (Oprávnění)0;
			if (cbVytvořeníP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvořeníP; 
			if (cbVytvořeníV.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvořeníV; 
			if (cbOdesláníP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaníP;
			if (cbOdesláníV.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaníV; 
			if (cbOdesláníC.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaníC;
			if (cbProhlíženíP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlíženíP; 
			if (cbProhlíženíF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlíženíF; 
			if (cbPřevzetíP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PřevzetíP;
			if (cbPřevzetíF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PřevzetíF; 
			if (cbPrevzetiVF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiVF; 
			if (cbPrevzetiVP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiVP;
			if (cbOdeslaniVyvozC.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniVyvozC; 
			if (cbProhlizeniVF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniVF; 
			if (cbProhlizeniVP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniVP;
			if (cbOdeslaniVyvozVystup.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniVyvozVystup; 
			if (cbOdeslaniVyvoz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniVyvoz; 
			if (cbVytvoreniVyvozVystup.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvoreniVyvozVystup;
			if (cbVytvoreniVyvoz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvoreniVyvoz; 
			// A disabled administrator box still keeps the value NastavOprávnění loaded. Editing
			// the signed-in account therefore writes back that account's existing administrator
			// flag.
			if (cbAdministrátor.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.Administrátor; 
			if (cbPřihlášení.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.Přihlášení;
			if (cbVytvoreniDovoz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvoreniDovoz;
			if (cbOdeslaniDovoz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniDovoz;
			if (cbOdeslaniDovozC.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniDovozC;
			if (cbProhlizeniDovozP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniDovozP;
			if (cbProhlizeniDovozF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniDovozF;
			if (cbPrevzetiDovozP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiDovozP;
			if (cbPrevzetiDovozF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiDovozF;
			if (cbVytvoreniZarukaDotaz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvoreniZarukaDotaz;
			if (cbVytvoreniZarukaRegistrace.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.VytvoreniZarukaRegistrace;
			if (cbOdeslaniZarukaDotaz.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniZarukaDotaz;
			if (cbOdeslaniZarukaRegistrace.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.OdeslaniZarukaRegistrace;
			if (cbProhlizeniZarukyP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniZarukyP;
			if (cbProhlizeniZarukyF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniZarukyF;
			if (cbPrevzetiZarukyP.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiZarukyP;
			if (cbPrevzetiZarukyF.Checked)
				UživatelInfo.Oprávnění |= Oprávnění.PrevzetiZarukyF;
            if (cbVytvoreniIntrastat.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.VytvoreniIntrastat;
            if (cbOdeslaniIntrastat.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.OdeslaniIntrastat;
            // For a new user, the hidden Intrastat boxes keep their designer state, which is
            // unchecked, so their flags are left out of the mask.
            if (cbOdeslaniIntrastatC.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.OdeslaniIntrastatC;
            if (cbProhlizeniIntrastatP.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniIntrastatP;
            if (cbProhlizeniIntrastatF.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.ProhlizeniIntrastatF;
            if (cbPrevzetiIntrastatP.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.PrevzetiIntrastatP;
            if (cbPrevzetiIntrastatF.Checked)
                UživatelInfo.Oprávnění |= Oprávnění.PrevzetiIntrastatF;
    	}

		/// <summary>
		/// The user object and the main form must both be set before InitializeComponent and
		/// Reset2FAButton run, because the later steps read them.
		/// </summary>
		public frmEditUser(frmMain ParentForm, ZallaDor.Ncts.Klient.Uživatel Uživatel)
		{
			UživatelInfo = Uživatel;
			frmMain = ParentForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This must follow InitializeComponent because it sets the button that method creates.
            // For a new user with no key and no date, the button stays disabled.
            Reset2FAButton();

            // An Id of -1 marks a new user. The dialog returns early, so the password box is open
            // and the permission boxes keep their designer defaults. Several of those defaults are
            // checked.
            if (UživatelInfo.Id == -1)
			{
				// The title set in the designer is replaced here and again for an existing user,
				// so it tells the two modes apart.
				this.Text = "Nový uživatel";
				ediHeslo.Enabled = true;
				return;
			}

			// Editing mode. The editors are filled from UživatelInfo below, before the permission
			// boxes.
			this.Text = "Úprava údajů o uživateli";

			ediJmeno.Text = UživatelInfo.Jméno;
			ediLogin.Text = UživatelInfo.Login;
			ediPracoviste.Text = UživatelInfo.Pracoviště;
			ediCode.Text = UživatelInfo.Code;
			// For an existing user the password box stays disabled. A new password can only be
			// entered through "Nové heslo", which keeps the stored hash unless a reset is
			// confirmed.
			btnNovéHeslo.Enabled = true;
			// This runs after InitializeComponent has wired the CheckedChanged handlers. Those
			// handlers therefore fire whenever a loaded value differs from the box's current
			// state, and can change the Enabled and Checked state of the foreign boxes while the
			// mask is being loaded.
			NastavOprávnění(UživatelInfo.Oprávnění);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true. The base class then
			// disposes the form's own controls.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditUser));
            this.ediJmeno = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.ediLogin = new DevExpress.XtraEditors.TextEdit();
            this.ediHeslo = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.ediPracoviste = new DevExpress.XtraEditors.TextEdit();
            this.btnNovéHeslo = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.btnZrušit = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.cbPřihlášení = new DevExpress.XtraEditors.CheckEdit();
            this.cbAdministrátor = new DevExpress.XtraEditors.CheckEdit();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ediCode = new DevExpress.XtraEditors.TextEdit();
            this.cbPrevzetiDovozF = new DevExpress.XtraEditors.CheckEdit();
            this.cbPrevzetiDovozP = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlizeniDovozF = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlizeniDovozP = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdeslaniDovoz = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniDovoz = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbOdeslaniDovozC = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lblOAdmin = new DevExpress.XtraEditors.LabelControl();
            this.cbProhlíženíP = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdesláníV = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlíženíF = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdesláníP = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdesláníC = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvořeníV = new DevExpress.XtraEditors.CheckEdit();
            this.cbPřevzetíP = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvořeníP = new DevExpress.XtraEditors.CheckEdit();
            this.cbPřevzetíF = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.cbOdeslaniVyvozVystup = new DevExpress.XtraEditors.CheckEdit();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.cbPrevzetiVF = new DevExpress.XtraEditors.CheckEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.cbPrevzetiVP = new DevExpress.XtraEditors.CheckEdit();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.cbOdeslaniVyvozC = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniVyvoz = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlizeniVF = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniVyvozVystup = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlizeniVP = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdeslaniVyvoz = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbProhlizeniZarukyP = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdeslaniZarukaRegistrace = new DevExpress.XtraEditors.CheckEdit();
            this.cbProhlizeniZarukyF = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdeslaniZarukaDotaz = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniZarukaRegistrace = new DevExpress.XtraEditors.CheckEdit();
            this.cbPrevzetiZarukyP = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniZarukaDotaz = new DevExpress.XtraEditors.CheckEdit();
            this.cbPrevzetiZarukyF = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbOdeslaniIntrastatC = new DevExpress.XtraEditors.CheckEdit();
            this.cbPrevzetiIntrastatF = new DevExpress.XtraEditors.CheckEdit();
            this.cbOdeslaniIntrastat = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cbProhlizeniIntrastatP = new DevExpress.XtraEditors.CheckEdit();
            this.cbPrevzetiIntrastatP = new DevExpress.XtraEditors.CheckEdit();
            this.cbVytvoreniIntrastat = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cbProhlizeniIntrastatF = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btnReset2FA = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ediJmeno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediHeslo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediPracoviste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřihlášení.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAdministrátor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiDovozF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiDovozP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniDovozF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniDovozP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniDovoz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniDovoz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniDovozC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlíženíP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlíženíF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvořeníV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřevzetíP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvořeníP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřevzetíF.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvozVystup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiVF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiVP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvozC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniVyvoz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniVF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniVyvozVystup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniVP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvoz.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniZarukyP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniZarukaRegistrace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniZarukyF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniZarukaDotaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniZarukaRegistrace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiZarukyP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniZarukaDotaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiZarukyF.Properties)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniIntrastatC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiIntrastatF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniIntrastat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniIntrastatP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiIntrastatP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniIntrastat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniIntrastatF.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ediJmeno
            // 
            this.errorProvider.SetIconAlignment(this.ediJmeno, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ediJmeno.Location = new System.Drawing.Point(128, 30);
            this.ediJmeno.Name = "ediJmeno";
            this.ediJmeno.Properties.Appearance.Options.UseTextOptions = true;
            this.ediJmeno.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ediJmeno.Size = new System.Drawing.Size(329, 20);
            this.ediJmeno.TabIndex = 0;
            this.ediJmeno.Leave += new System.EventHandler(this.ediJmeno_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Příjmení a jméno";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Login";
            // 
            // ediLogin
            // 
            this.errorProvider.SetIconAlignment(this.ediLogin, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ediLogin.Location = new System.Drawing.Point(128, 56);
            this.ediLogin.Name = "ediLogin";
            this.ediLogin.Properties.Appearance.Options.UseTextOptions = true;
            this.ediLogin.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ediLogin.Size = new System.Drawing.Size(329, 20);
            this.ediLogin.TabIndex = 1;
            this.ediLogin.Leave += new System.EventHandler(this.ediLogin_Leave);
            // 
            // ediHeslo
            // 
            this.ediHeslo.Enabled = false;
            this.errorProvider.SetIconAlignment(this.ediHeslo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ediHeslo.Location = new System.Drawing.Point(128, 82);
            this.ediHeslo.Name = "ediHeslo";
            this.ediHeslo.Properties.Appearance.Options.UseTextOptions = true;
            this.ediHeslo.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ediHeslo.Properties.PasswordChar = '*';
            this.ediHeslo.Size = new System.Drawing.Size(247, 20);
            this.ediHeslo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Heslo";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Pracoviště";
            // 
            // ediPracoviste
            // 
            this.errorProvider.SetIconAlignment(this.ediPracoviste, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ediPracoviste.Location = new System.Drawing.Point(128, 108);
            this.ediPracoviste.Name = "ediPracoviste";
            this.ediPracoviste.Properties.Appearance.Options.UseTextOptions = true;
            this.ediPracoviste.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ediPracoviste.Size = new System.Drawing.Size(329, 20);
            this.ediPracoviste.TabIndex = 4;
            // 
            // btnNovéHeslo
            // 
            this.btnNovéHeslo.Enabled = false;
            this.btnNovéHeslo.Location = new System.Drawing.Point(381, 82);
            this.btnNovéHeslo.Name = "btnNovéHeslo";
            this.btnNovéHeslo.Size = new System.Drawing.Size(76, 20);
            this.btnNovéHeslo.TabIndex = 3;
            this.btnNovéHeslo.Text = "Nové heslo";
            this.btnNovéHeslo.Click += new System.EventHandler(this.btnNovéHeslo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 22);
            this.panel1.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Základní údaje";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.errorProvider.SetIconPadding(this.panel2, -25);
            this.panel2.Location = new System.Drawing.Point(0, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(457, 22);
            this.panel2.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Oprávnění";
            // 
            // btnZrušit
            // 
            this.btnZrušit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZrušit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrušit.Location = new System.Drawing.Point(397, 420);
            this.btnZrušit.Name = "btnZrušit";
            this.btnZrušit.Size = new System.Drawing.Size(75, 25);
            this.btnZrušit.TabIndex = 19;
            this.btnZrušit.Text = "Zrušit";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(314, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "Ok";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "Ostatní:";
            // 
            // cbPřihlášení
            // 
            this.cbPřihlášení.EditValue = true;
            this.cbPřihlášení.Location = new System.Drawing.Point(262, 18);
            this.cbPřihlášení.Name = "cbPřihlášení";
            this.cbPřihlášení.Properties.Caption = "Přihlášení";
            this.cbPřihlášení.Size = new System.Drawing.Size(80, 20);
            this.cbPřihlášení.TabIndex = 1;
            // 
            // cbAdministrátor
            // 
            this.cbAdministrátor.Location = new System.Drawing.Point(170, 18);
            this.cbAdministrátor.Name = "cbAdministrátor";
            this.cbAdministrátor.Properties.Caption = "Administrátor";
            this.cbAdministrátor.Size = new System.Drawing.Size(90, 20);
            this.cbAdministrátor.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(164, 412);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(313, 2);
            this.panel3.TabIndex = 40;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ediCode
            // 
            this.errorProvider.SetIconAlignment(this.ediCode, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ediCode.Location = new System.Drawing.Point(128, 134);
            this.ediCode.Name = "ediCode";
            this.ediCode.Properties.Appearance.Options.UseTextOptions = true;
            this.ediCode.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ediCode.Size = new System.Drawing.Size(247, 20);
            this.ediCode.TabIndex = 41;
            // 
            // cbPrevzetiDovozF
            // 
            this.cbPrevzetiDovozF.Location = new System.Drawing.Point(262, 109);
            this.cbPrevzetiDovozF.Name = "cbPrevzetiDovozF";
            this.cbPrevzetiDovozF.Properties.Caption = "Firmy";
            this.cbPrevzetiDovozF.Size = new System.Drawing.Size(64, 20);
            this.cbPrevzetiDovozF.TabIndex = 6;
            // 
            // cbPrevzetiDovozP
            // 
            this.cbPrevzetiDovozP.Location = new System.Drawing.Point(170, 109);
            this.cbPrevzetiDovozP.Name = "cbPrevzetiDovozP";
            this.cbPrevzetiDovozP.Properties.Caption = "Pracoviště";
            this.cbPrevzetiDovozP.Size = new System.Drawing.Size(90, 20);
            this.cbPrevzetiDovozP.TabIndex = 5;
            // 
            // cbProhlizeniDovozF
            // 
            this.cbProhlizeniDovozF.Location = new System.Drawing.Point(262, 78);
            this.cbProhlizeniDovozF.Name = "cbProhlizeniDovozF";
            this.cbProhlizeniDovozF.Properties.Caption = "Firmy";
            this.cbProhlizeniDovozF.Size = new System.Drawing.Size(64, 20);
            this.cbProhlizeniDovozF.TabIndex = 4;
            // 
            // cbProhlizeniDovozP
            // 
            this.cbProhlizeniDovozP.Location = new System.Drawing.Point(170, 78);
            this.cbProhlizeniDovozP.Name = "cbProhlizeniDovozP";
            this.cbProhlizeniDovozP.Properties.Caption = "Pracoviště";
            this.cbProhlizeniDovozP.Size = new System.Drawing.Size(90, 20);
            this.cbProhlizeniDovozP.TabIndex = 3;
            // 
            // cbOdeslaniDovoz
            // 
            this.cbOdeslaniDovoz.EditValue = true;
            this.cbOdeslaniDovoz.Location = new System.Drawing.Point(170, 48);
            this.cbOdeslaniDovoz.Name = "cbOdeslaniDovoz";
            this.cbOdeslaniDovoz.Properties.Caption = "Dovoz";
            this.cbOdeslaniDovoz.Size = new System.Drawing.Size(80, 20);
            this.cbOdeslaniDovoz.TabIndex = 1;
            this.cbOdeslaniDovoz.CheckedChanged += new System.EventHandler(this.cbOdeslaniDovoz_CheckedChanged);
            // 
            // cbVytvoreniDovoz
            // 
            this.cbVytvoreniDovoz.EditValue = true;
            this.cbVytvoreniDovoz.Location = new System.Drawing.Point(170, 18);
            this.cbVytvoreniDovoz.Name = "cbVytvoreniDovoz";
            this.cbVytvoreniDovoz.Properties.Caption = "Dovoz";
            this.cbVytvoreniDovoz.Size = new System.Drawing.Size(80, 20);
            this.cbVytvoreniDovoz.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 112);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 13);
            this.labelControl1.TabIndex = 66;
            this.labelControl1.Text = "Převzetí v rámci:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 51);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 64;
            this.labelControl2.Text = "Odeslání:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(50, 13);
            this.labelControl3.TabIndex = 63;
            this.labelControl3.Text = "Vytvoření:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 81);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(86, 13);
            this.labelControl4.TabIndex = 65;
            this.labelControl4.Text = "Prohlížení v rámci:";
            // 
            // cbOdeslaniDovozC
            // 
            this.cbOdeslaniDovozC.Location = new System.Drawing.Point(368, 48);
            this.cbOdeslaniDovozC.Name = "cbOdeslaniDovozC";
            this.cbOdeslaniDovozC.Properties.Caption = "Cizí";
            this.cbOdeslaniDovozC.Size = new System.Drawing.Size(49, 20);
            this.cbOdeslaniDovozC.TabIndex = 2;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 202);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(441, 201);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.lblOAdmin);
            this.xtraTabPage1.Controls.Add(this.cbProhlíženíP);
            this.xtraTabPage1.Controls.Add(this.cbOdesláníV);
            this.xtraTabPage1.Controls.Add(this.cbProhlíženíF);
            this.xtraTabPage1.Controls.Add(this.cbOdesláníP);
            this.xtraTabPage1.Controls.Add(this.cbOdesláníC);
            this.xtraTabPage1.Controls.Add(this.cbVytvořeníV);
            this.xtraTabPage1.Controls.Add(this.cbPřevzetíP);
            this.xtraTabPage1.Controls.Add(this.cbVytvořeníP);
            this.xtraTabPage1.Controls.Add(this.cbPřevzetíF);
            this.xtraTabPage1.Controls.Add(this.label7);
            this.xtraTabPage1.Controls.Add(this.label9);
            this.xtraTabPage1.Controls.Add(this.label8);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage1.Text = "TCP";
            // 
            // lblOAdmin
            // 
            this.lblOAdmin.Location = new System.Drawing.Point(20, 21);
            this.lblOAdmin.Name = "lblOAdmin";
            this.lblOAdmin.Size = new System.Drawing.Size(72, 13);
            this.lblOAdmin.TabIndex = 0;
            this.lblOAdmin.Text = "Vytvoření TCP:";
            // 
            // cbProhlíženíP
            // 
            this.cbProhlíženíP.Location = new System.Drawing.Point(170, 79);
            this.cbProhlíženíP.Name = "cbProhlíženíP";
            this.cbProhlíženíP.Properties.Caption = "Pracoviště";
            this.cbProhlíženíP.Size = new System.Drawing.Size(90, 20);
            this.cbProhlíženíP.TabIndex = 8;
            // 
            // cbOdesláníV
            // 
            this.cbOdesláníV.EditValue = true;
            this.cbOdesláníV.Location = new System.Drawing.Point(262, 48);
            this.cbOdesláníV.Name = "cbOdesláníV";
            this.cbOdesláníV.Properties.Caption = "Vydané";
            this.cbOdesláníV.Size = new System.Drawing.Size(64, 20);
            this.cbOdesláníV.TabIndex = 5;
            this.cbOdesláníV.CheckedChanged += new System.EventHandler(this.cbOdesláníV_CheckedChanged);
            // 
            // cbProhlíženíF
            // 
            this.cbProhlíženíF.Location = new System.Drawing.Point(262, 79);
            this.cbProhlíženíF.Name = "cbProhlíženíF";
            this.cbProhlíženíF.Properties.Caption = "Firmy";
            this.cbProhlíženíF.Size = new System.Drawing.Size(64, 20);
            this.cbProhlíženíF.TabIndex = 9;
            // 
            // cbOdesláníP
            // 
            this.cbOdesláníP.EditValue = true;
            this.cbOdesláníP.Location = new System.Drawing.Point(170, 48);
            this.cbOdesláníP.Name = "cbOdesláníP";
            this.cbOdesláníP.Properties.Caption = "Přijaté";
            this.cbOdesláníP.Size = new System.Drawing.Size(80, 20);
            this.cbOdesláníP.TabIndex = 4;
            this.cbOdesláníP.CheckedChanged += new System.EventHandler(this.cbOdesláníV_CheckedChanged);
            // 
            // cbOdesláníC
            // 
            this.cbOdesláníC.Location = new System.Drawing.Point(368, 48);
            this.cbOdesláníC.Name = "cbOdesláníC";
            this.cbOdesláníC.Properties.Caption = "Cizí";
            this.cbOdesláníC.Size = new System.Drawing.Size(49, 20);
            this.cbOdesláníC.TabIndex = 6;
            // 
            // cbVytvořeníV
            // 
            this.cbVytvořeníV.EditValue = true;
            this.cbVytvořeníV.Location = new System.Drawing.Point(262, 18);
            this.cbVytvořeníV.Name = "cbVytvořeníV";
            this.cbVytvořeníV.Properties.Caption = "Vydané";
            this.cbVytvořeníV.Size = new System.Drawing.Size(64, 20);
            this.cbVytvořeníV.TabIndex = 2;
            // 
            // cbPřevzetíP
            // 
            this.cbPřevzetíP.Location = new System.Drawing.Point(170, 109);
            this.cbPřevzetíP.Name = "cbPřevzetíP";
            this.cbPřevzetíP.Properties.Caption = "Pracoviště";
            this.cbPřevzetíP.Size = new System.Drawing.Size(90, 20);
            this.cbPřevzetíP.TabIndex = 11;
            // 
            // cbVytvořeníP
            // 
            this.cbVytvořeníP.EditValue = true;
            this.cbVytvořeníP.Location = new System.Drawing.Point(170, 18);
            this.cbVytvořeníP.Name = "cbVytvořeníP";
            this.cbVytvořeníP.Properties.Caption = "Přijaté";
            this.cbVytvořeníP.Size = new System.Drawing.Size(80, 20);
            this.cbVytvořeníP.TabIndex = 1;
            // 
            // cbPřevzetíF
            // 
            this.cbPřevzetíF.Location = new System.Drawing.Point(262, 109);
            this.cbPřevzetíF.Name = "cbPřevzetíF";
            this.cbPřevzetíF.Properties.Caption = "Firmy";
            this.cbPřevzetíF.Size = new System.Drawing.Size(64, 20);
            this.cbPřevzetíF.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Převzetí TCP v rámci:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Prohlížení TCP v rámci:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(20, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Odeslání TCP:";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.label13);
            this.xtraTabPage2.Controls.Add(this.cbOdeslaniVyvozVystup);
            this.xtraTabPage2.Controls.Add(this.label14);
            this.xtraTabPage2.Controls.Add(this.cbPrevzetiVF);
            this.xtraTabPage2.Controls.Add(this.label12);
            this.xtraTabPage2.Controls.Add(this.cbPrevzetiVP);
            this.xtraTabPage2.Controls.Add(this.label11);
            this.xtraTabPage2.Controls.Add(this.cbOdeslaniVyvozC);
            this.xtraTabPage2.Controls.Add(this.cbVytvoreniVyvoz);
            this.xtraTabPage2.Controls.Add(this.cbProhlizeniVF);
            this.xtraTabPage2.Controls.Add(this.cbVytvoreniVyvozVystup);
            this.xtraTabPage2.Controls.Add(this.cbProhlizeniVP);
            this.xtraTabPage2.Controls.Add(this.cbOdeslaniVyvoz);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage2.Text = "Vývoz";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(20, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "Vytvoření Vývoz:";
            // 
            // cbOdeslaniVyvozVystup
            // 
            this.cbOdeslaniVyvozVystup.EditValue = true;
            this.cbOdeslaniVyvozVystup.Location = new System.Drawing.Point(262, 48);
            this.cbOdeslaniVyvozVystup.Name = "cbOdeslaniVyvozVystup";
            this.cbOdeslaniVyvozVystup.Properties.Caption = "Vývoz/Výstup";
            this.cbOdeslaniVyvozVystup.Size = new System.Drawing.Size(90, 20);
            this.cbOdeslaniVyvozVystup.TabIndex = 3;
            this.cbOdeslaniVyvozVystup.CheckedChanged += new System.EventHandler(this.cbOdeslaniVyvozVystup_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(20, 81);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(118, 13);
            this.label14.TabIndex = 52;
            this.label14.Text = "Prohlížení Vývoz v rámci:";
            // 
            // cbPrevzetiVF
            // 
            this.cbPrevzetiVF.Location = new System.Drawing.Point(262, 109);
            this.cbPrevzetiVF.Name = "cbPrevzetiVF";
            this.cbPrevzetiVF.Properties.Caption = "Firmy";
            this.cbPrevzetiVF.Size = new System.Drawing.Size(64, 20);
            this.cbPrevzetiVF.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 51;
            this.label12.Text = "Odeslání Vývoz:";
            // 
            // cbPrevzetiVP
            // 
            this.cbPrevzetiVP.Location = new System.Drawing.Point(170, 109);
            this.cbPrevzetiVP.Name = "cbPrevzetiVP";
            this.cbPrevzetiVP.Properties.Caption = "Pracoviště";
            this.cbPrevzetiVP.Size = new System.Drawing.Size(90, 20);
            this.cbPrevzetiVP.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 13);
            this.label11.TabIndex = 53;
            this.label11.Text = "Převzetí Vývoz v rámci:";
            // 
            // cbOdeslaniVyvozC
            // 
            this.cbOdeslaniVyvozC.Location = new System.Drawing.Point(368, 48);
            this.cbOdeslaniVyvozC.Name = "cbOdeslaniVyvozC";
            this.cbOdeslaniVyvozC.Properties.Caption = "Cizí";
            this.cbOdeslaniVyvozC.Size = new System.Drawing.Size(49, 20);
            this.cbOdeslaniVyvozC.TabIndex = 4;
            // 
            // cbVytvoreniVyvoz
            // 
            this.cbVytvoreniVyvoz.EditValue = true;
            this.cbVytvoreniVyvoz.Location = new System.Drawing.Point(170, 18);
            this.cbVytvoreniVyvoz.Name = "cbVytvoreniVyvoz";
            this.cbVytvoreniVyvoz.Properties.Caption = "Vývoz";
            this.cbVytvoreniVyvoz.Size = new System.Drawing.Size(80, 20);
            this.cbVytvoreniVyvoz.TabIndex = 0;
            // 
            // cbProhlizeniVF
            // 
            this.cbProhlizeniVF.Location = new System.Drawing.Point(262, 78);
            this.cbProhlizeniVF.Name = "cbProhlizeniVF";
            this.cbProhlizeniVF.Properties.Caption = "Firmy";
            this.cbProhlizeniVF.Size = new System.Drawing.Size(64, 20);
            this.cbProhlizeniVF.TabIndex = 6;
            // 
            // cbVytvoreniVyvozVystup
            // 
            this.cbVytvoreniVyvozVystup.EditValue = true;
            this.cbVytvoreniVyvozVystup.Location = new System.Drawing.Point(262, 18);
            this.cbVytvoreniVyvozVystup.Name = "cbVytvoreniVyvozVystup";
            this.cbVytvoreniVyvozVystup.Properties.Caption = "Vývoz/Výstup";
            this.cbVytvoreniVyvozVystup.Size = new System.Drawing.Size(90, 20);
            this.cbVytvoreniVyvozVystup.TabIndex = 1;
            // 
            // cbProhlizeniVP
            // 
            this.cbProhlizeniVP.Location = new System.Drawing.Point(170, 78);
            this.cbProhlizeniVP.Name = "cbProhlizeniVP";
            this.cbProhlizeniVP.Properties.Caption = "Pracoviště";
            this.cbProhlizeniVP.Size = new System.Drawing.Size(90, 20);
            this.cbProhlizeniVP.TabIndex = 5;
            // 
            // cbOdeslaniVyvoz
            // 
            this.cbOdeslaniVyvoz.EditValue = true;
            this.cbOdeslaniVyvoz.Location = new System.Drawing.Point(170, 48);
            this.cbOdeslaniVyvoz.Name = "cbOdeslaniVyvoz";
            this.cbOdeslaniVyvoz.Properties.Caption = "Vývoz";
            this.cbOdeslaniVyvoz.Size = new System.Drawing.Size(80, 20);
            this.cbOdeslaniVyvoz.TabIndex = 2;
            this.cbOdeslaniVyvoz.CheckedChanged += new System.EventHandler(this.cbOdeslaniVyvozVystup_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.labelControl3);
            this.xtraTabPage3.Controls.Add(this.cbOdeslaniDovozC);
            this.xtraTabPage3.Controls.Add(this.cbPrevzetiDovozF);
            this.xtraTabPage3.Controls.Add(this.cbOdeslaniDovoz);
            this.xtraTabPage3.Controls.Add(this.labelControl4);
            this.xtraTabPage3.Controls.Add(this.cbProhlizeniDovozP);
            this.xtraTabPage3.Controls.Add(this.cbPrevzetiDovozP);
            this.xtraTabPage3.Controls.Add(this.cbVytvoreniDovoz);
            this.xtraTabPage3.Controls.Add(this.labelControl2);
            this.xtraTabPage3.Controls.Add(this.cbProhlizeniDovozF);
            this.xtraTabPage3.Controls.Add(this.labelControl1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage3.Text = "Dovoz";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.labelControl5);
            this.xtraTabPage5.Controls.Add(this.cbProhlizeniZarukyP);
            this.xtraTabPage5.Controls.Add(this.cbOdeslaniZarukaRegistrace);
            this.xtraTabPage5.Controls.Add(this.cbProhlizeniZarukyF);
            this.xtraTabPage5.Controls.Add(this.cbOdeslaniZarukaDotaz);
            this.xtraTabPage5.Controls.Add(this.cbVytvoreniZarukaRegistrace);
            this.xtraTabPage5.Controls.Add(this.cbPrevzetiZarukyP);
            this.xtraTabPage5.Controls.Add(this.cbVytvoreniZarukaDotaz);
            this.xtraTabPage5.Controls.Add(this.cbPrevzetiZarukyF);
            this.xtraTabPage5.Controls.Add(this.labelControl6);
            this.xtraTabPage5.Controls.Add(this.labelControl7);
            this.xtraTabPage5.Controls.Add(this.labelControl8);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage5.Text = "Záruky";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 21);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 13);
            this.labelControl5.TabIndex = 38;
            this.labelControl5.Text = "Vytvoření:";
            // 
            // cbProhlizeniZarukyP
            // 
            this.cbProhlizeniZarukyP.Location = new System.Drawing.Point(170, 79);
            this.cbProhlizeniZarukyP.Name = "cbProhlizeniZarukyP";
            this.cbProhlizeniZarukyP.Properties.Caption = "Pracoviště";
            this.cbProhlizeniZarukyP.Size = new System.Drawing.Size(90, 20);
            this.cbProhlizeniZarukyP.TabIndex = 4;
            // 
            // cbOdeslaniZarukaRegistrace
            // 
            this.cbOdeslaniZarukaRegistrace.EditValue = true;
            this.cbOdeslaniZarukaRegistrace.Location = new System.Drawing.Point(297, 48);
            this.cbOdeslaniZarukaRegistrace.Name = "cbOdeslaniZarukaRegistrace";
            this.cbOdeslaniZarukaRegistrace.Properties.Caption = "Registrace kódu";
            this.cbOdeslaniZarukaRegistrace.Size = new System.Drawing.Size(125, 20);
            this.cbOdeslaniZarukaRegistrace.TabIndex = 3;
            // 
            // cbProhlizeniZarukyF
            // 
            this.cbProhlizeniZarukyF.Location = new System.Drawing.Point(297, 79);
            this.cbProhlizeniZarukyF.Name = "cbProhlizeniZarukyF";
            this.cbProhlizeniZarukyF.Properties.Caption = "Firmy";
            this.cbProhlizeniZarukyF.Size = new System.Drawing.Size(64, 20);
            this.cbProhlizeniZarukyF.TabIndex = 5;
            // 
            // cbOdeslaniZarukaDotaz
            // 
            this.cbOdeslaniZarukaDotaz.Location = new System.Drawing.Point(170, 48);
            this.cbOdeslaniZarukaDotaz.Name = "cbOdeslaniZarukaDotaz";
            this.cbOdeslaniZarukaDotaz.Properties.Caption = "Dotaz";
            this.cbOdeslaniZarukaDotaz.Size = new System.Drawing.Size(80, 20);
            this.cbOdeslaniZarukaDotaz.TabIndex = 2;
            // 
            // cbVytvoreniZarukaRegistrace
            // 
            this.cbVytvoreniZarukaRegistrace.EditValue = true;
            this.cbVytvoreniZarukaRegistrace.Location = new System.Drawing.Point(297, 18);
            this.cbVytvoreniZarukaRegistrace.Name = "cbVytvoreniZarukaRegistrace";
            this.cbVytvoreniZarukaRegistrace.Properties.Caption = "Registrace kódu";
            this.cbVytvoreniZarukaRegistrace.Size = new System.Drawing.Size(107, 20);
            this.cbVytvoreniZarukaRegistrace.TabIndex = 1;
            // 
            // cbPrevzetiZarukyP
            // 
            this.cbPrevzetiZarukyP.Location = new System.Drawing.Point(170, 109);
            this.cbPrevzetiZarukyP.Name = "cbPrevzetiZarukyP";
            this.cbPrevzetiZarukyP.Properties.Caption = "Pracoviště";
            this.cbPrevzetiZarukyP.Size = new System.Drawing.Size(90, 20);
            this.cbPrevzetiZarukyP.TabIndex = 6;
            // 
            // cbVytvoreniZarukaDotaz
            // 
            this.cbVytvoreniZarukaDotaz.EditValue = true;
            this.cbVytvoreniZarukaDotaz.Location = new System.Drawing.Point(170, 18);
            this.cbVytvoreniZarukaDotaz.Name = "cbVytvoreniZarukaDotaz";
            this.cbVytvoreniZarukaDotaz.Properties.Caption = "Dotaz";
            this.cbVytvoreniZarukaDotaz.Size = new System.Drawing.Size(80, 20);
            this.cbVytvoreniZarukaDotaz.TabIndex = 0;
            // 
            // cbPrevzetiZarukyF
            // 
            this.cbPrevzetiZarukyF.Location = new System.Drawing.Point(297, 109);
            this.cbPrevzetiZarukyF.Name = "cbPrevzetiZarukyF";
            this.cbPrevzetiZarukyF.Properties.Caption = "Firmy";
            this.cbPrevzetiZarukyF.Size = new System.Drawing.Size(64, 20);
            this.cbPrevzetiZarukyF.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 112);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(80, 13);
            this.labelControl6.TabIndex = 41;
            this.labelControl6.Text = "Převzetí v rámci:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 82);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(86, 13);
            this.labelControl7.TabIndex = 40;
            this.labelControl7.Text = "Prohlížení v rámci:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 51);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(45, 13);
            this.labelControl8.TabIndex = 39;
            this.labelControl8.Text = "Odeslání:";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.labelControl10);
            this.xtraTabPage6.Controls.Add(this.cbOdeslaniIntrastatC);
            this.xtraTabPage6.Controls.Add(this.cbPrevzetiIntrastatF);
            this.xtraTabPage6.Controls.Add(this.cbOdeslaniIntrastat);
            this.xtraTabPage6.Controls.Add(this.labelControl11);
            this.xtraTabPage6.Controls.Add(this.cbProhlizeniIntrastatP);
            this.xtraTabPage6.Controls.Add(this.cbPrevzetiIntrastatP);
            this.xtraTabPage6.Controls.Add(this.cbVytvoreniIntrastat);
            this.xtraTabPage6.Controls.Add(this.labelControl12);
            this.xtraTabPage6.Controls.Add(this.cbProhlizeniIntrastatF);
            this.xtraTabPage6.Controls.Add(this.labelControl13);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage6.Text = "Intrastat";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 21);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(50, 13);
            this.labelControl10.TabIndex = 63;
            this.labelControl10.Text = "Vytvoření:";
            // 
            // cbOdeslaniIntrastatC
            // 
            this.cbOdeslaniIntrastatC.Location = new System.Drawing.Point(368, 48);
            this.cbOdeslaniIntrastatC.Name = "cbOdeslaniIntrastatC";
            this.cbOdeslaniIntrastatC.Properties.Caption = "Cizí";
            this.cbOdeslaniIntrastatC.Size = new System.Drawing.Size(49, 20);
            this.cbOdeslaniIntrastatC.TabIndex = 2;
            this.cbOdeslaniIntrastatC.Visible = false;
            // 
            // cbPrevzetiIntrastatF
            // 
            this.cbPrevzetiIntrastatF.Location = new System.Drawing.Point(262, 109);
            this.cbPrevzetiIntrastatF.Name = "cbPrevzetiIntrastatF";
            this.cbPrevzetiIntrastatF.Properties.Caption = "Firmy";
            this.cbPrevzetiIntrastatF.Size = new System.Drawing.Size(64, 20);
            this.cbPrevzetiIntrastatF.TabIndex = 6;
            this.cbPrevzetiIntrastatF.Visible = false;
            // 
            // cbOdeslaniIntrastat
            // 
            this.cbOdeslaniIntrastat.EditValue = true;
            this.cbOdeslaniIntrastat.Location = new System.Drawing.Point(170, 48);
            this.cbOdeslaniIntrastat.Name = "cbOdeslaniIntrastat";
            this.cbOdeslaniIntrastat.Properties.Caption = "Intrastat";
            this.cbOdeslaniIntrastat.Size = new System.Drawing.Size(80, 20);
            this.cbOdeslaniIntrastat.TabIndex = 1;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 81);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(89, 13);
            this.labelControl11.TabIndex = 65;
            this.labelControl11.Text = "Prohlížení  v rámci:";
            this.labelControl11.Visible = false;
            // 
            // cbProhlizeniIntrastatP
            // 
            this.cbProhlizeniIntrastatP.Location = new System.Drawing.Point(170, 78);
            this.cbProhlizeniIntrastatP.Name = "cbProhlizeniIntrastatP";
            this.cbProhlizeniIntrastatP.Properties.Caption = "Pracoviště";
            this.cbProhlizeniIntrastatP.Size = new System.Drawing.Size(90, 20);
            this.cbProhlizeniIntrastatP.TabIndex = 3;
            this.cbProhlizeniIntrastatP.Visible = false;
            // 
            // cbPrevzetiIntrastatP
            // 
            this.cbPrevzetiIntrastatP.Location = new System.Drawing.Point(170, 109);
            this.cbPrevzetiIntrastatP.Name = "cbPrevzetiIntrastatP";
            this.cbPrevzetiIntrastatP.Properties.Caption = "Pracoviště";
            this.cbPrevzetiIntrastatP.Size = new System.Drawing.Size(90, 20);
            this.cbPrevzetiIntrastatP.TabIndex = 5;
            this.cbPrevzetiIntrastatP.Visible = false;
            // 
            // cbVytvoreniIntrastat
            // 
            this.cbVytvoreniIntrastat.EditValue = true;
            this.cbVytvoreniIntrastat.Location = new System.Drawing.Point(170, 18);
            this.cbVytvoreniIntrastat.Name = "cbVytvoreniIntrastat";
            this.cbVytvoreniIntrastat.Properties.Caption = "Hlášení Intrastat";
            this.cbVytvoreniIntrastat.Size = new System.Drawing.Size(128, 20);
            this.cbVytvoreniIntrastat.TabIndex = 0;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(20, 51);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(45, 13);
            this.labelControl12.TabIndex = 64;
            this.labelControl12.Text = "Odeslání:";
            // 
            // cbProhlizeniIntrastatF
            // 
            this.cbProhlizeniIntrastatF.Location = new System.Drawing.Point(262, 78);
            this.cbProhlizeniIntrastatF.Name = "cbProhlizeniIntrastatF";
            this.cbProhlizeniIntrastatF.Properties.Caption = "Firmy";
            this.cbProhlizeniIntrastatF.Size = new System.Drawing.Size(64, 20);
            this.cbProhlizeniIntrastatF.TabIndex = 4;
            this.cbProhlizeniIntrastatF.Visible = false;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 112);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(80, 13);
            this.labelControl13.TabIndex = 66;
            this.labelControl13.Text = "Převzetí v rámci:";
            this.labelControl13.Visible = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.cbPřihlášení);
            this.xtraTabPage4.Controls.Add(this.cbAdministrátor);
            this.xtraTabPage4.Controls.Add(this.label10);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(439, 176);
            this.xtraTabPage4.Text = "Ostatní";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 138);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(18, 13);
            this.labelControl9.TabIndex = 42;
            this.labelControl9.Text = "Kód";
            // 
            // btnReset2FA
            // 
            this.btnReset2FA.Location = new System.Drawing.Point(381, 134);
            this.btnReset2FA.Name = "btnReset2FA";
            this.btnReset2FA.Size = new System.Drawing.Size(76, 20);
            this.btnReset2FA.TabIndex = 43;
            this.btnReset2FA.Text = "Reset 2FA";
            this.btnReset2FA.ToolTip = "Reset klíče dvoufaktorové autentizace.";
            this.btnReset2FA.Click += new System.EventHandler(this.btnReset2FA_Click);
            // 
            // frmEditUser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnZrušit;
            this.ClientSize = new System.Drawing.Size(484, 451);
            this.Controls.Add(this.btnReset2FA);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.ediCode);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrušit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNovéHeslo);
            this.Controls.Add(this.ediPracoviste);
            this.Controls.Add(this.ediHeslo);
            this.Controls.Add(this.ediLogin);
            this.Controls.Add(this.ediJmeno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmEditUser.IconOptions.Icon")));
            this.KeyPreview = true;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.MaximizeBox = false;
            this.Name = "frmEditUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uživatel";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmEditUser_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.ediJmeno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediHeslo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediPracoviste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřihlášení.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAdministrátor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ediCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiDovozF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiDovozP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniDovozF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniDovozP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniDovoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniDovoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniDovozC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlíženíP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlíženíF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdesláníC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvořeníV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřevzetíP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvořeníP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPřevzetíF.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvozVystup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiVF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiVP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvozC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniVyvoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniVF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniVyvozVystup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniVP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniVyvoz.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniZarukyP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniZarukaRegistrace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniZarukyF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniZarukaDotaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniZarukaRegistrace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiZarukyP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniZarukaDotaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiZarukyF.Properties)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniIntrastatC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiIntrastatF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOdeslaniIntrastat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniIntrastatP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrevzetiIntrastatP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVytvoreniIntrastat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProhlizeniIntrastatF.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// This handler is shared by the received and issued transit sending boxes. Unchecking both
        /// disables the foreign box and clears its tick, so no foreign-sending flag is saved
        /// without a sending right.
        /// </summary>
        private void cbOdesláníV_CheckedChanged(object sender, EventArgs e)
		{
			// The designer wires this handler to both the received and the issued sending boxes.
			// Example: received checked and issued unchecked gives Enabled true. Unchecking
			// received then makes both false, so the foreign box is disabled and cleared.
			cbOdesláníC.Enabled = cbOdesláníV.Checked | cbOdesláníP.Checked;
            if (!cbOdesláníC.Enabled)
            {
                cbOdesláníC.Checked = false;
            }
        }

		/// <summary>
		/// This handler is shared by the two export sending boxes and follows the same rule as the
		/// transit handler.
		/// </summary>
		private void cbOdeslaniVyvozVystup_CheckedChanged(object sender, EventArgs e)
		{
			// Example: export checked and export/exit unchecked keeps the foreign box usable.
			// Clearing export leaves both unchecked, so the foreign box is disabled and unticked.
			cbOdeslaniVyvozC.Enabled = cbOdeslaniVyvoz.Checked | cbOdeslaniVyvozVystup.Checked;
            if (!cbOdeslaniVyvozC.Enabled)
            {
                cbOdeslaniVyvozC.Checked = false;
            }
        }
		
		/// <summary>
		/// The constructor enables this button only for an existing user, so for a new user this
		/// handler is never reached.
		/// </summary>
		private void btnNovéHeslo_Click(object sender, System.EventArgs e)
		{
            // The default answer is No, so pressing Enter does not drop the current password by
            // accident.
            if (XtraMessageBox.Show("Opravdu si přejete zrušit stávající heslo?\n\r\nPokud odpovíte [Ano] zruší se stávající heslo a bude vám umožněno zadat heslo nové.\n\rPokud odpovíte [Ne] nic se nestane.", "Úprava údajů o uživateli", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Once the password box is enabled, AktualizujUživatele replaces the stored hash.
                // An empty box is hashed as well.
                ediHeslo.Enabled = true;
                // The button is disabled after Yes, so the question cannot be asked again. Within
                // this dialog the password box cannot be locked again.
                btnNovéHeslo.Enabled = false;
                ediHeslo.Focus();
            }
            else
            {
                // On No, focus moves to the workplace box, the next field after the password, and
                // its text is selected for typing over.
                ediPracoviste.Focus();
                ediPracoviste.SelectAll();
            }
		}

        /// <summary>
        /// Leave fires only when focus leaves the box. A name box that is never entered gets no
        /// check.
        /// </summary>
        private void ediJmeno_Leave(object sender, EventArgs e)
		{
			// The error icon only marks the field. Nothing shown here stops the dialog from
			// closing with an empty name.
			if (ediJmeno.Text.Length == 0)
				errorProvider.SetError(ediJmeno, "Jméno uživatele nesmí být prázdné.");
			else
				errorProvider.SetError(ediJmeno, "");
		}

        private void ediLogin_Leave(object sender, EventArgs e)
		{
			// Records whether either check set an error, so the final clear knows whether to run.
			bool chyba = false;
			// This test uses the raw length, so a login of only spaces passes here and is checked
			// against the server as an empty string after Trim.
			if (ediLogin.Text.Length == 0)
			{
				errorProvider.SetError(ediLogin, "Přihlašovací jméno uživatele nesmí být prázdné.");
				chyba = true;
			}
			else
			{
				// The login counts as a duplicate only when it belongs to a different user. This
				// lets an existing user keep their own login. The check uses the trimmed text,
				// while AktualizujUživatele stores the text as typed.
				if ((frmMain.AppServer.OvěřLogin(ediLogin.Text.Trim())) &&
					(frmMain.AppServer.NačtiUživatele(ediLogin.Text.Trim()).Id != UživatelInfo.Id))
				{
					// The message replaces any earlier error on the box. The server calls run on
					// every Leave, including when the text has not changed.
					errorProvider.SetError(ediLogin, "Uživatel s daným loginem již existuje.");
					chyba = true;
				}
			}
			// The error is cleared only when neither check failed, so one message never overwrites
			// the other.
			if (!chyba)
				errorProvider.SetError(ediLogin, "");
		}

		/// <summary>
		/// KeyPreview is set in the designer, so this handler sees F1 whichever control has focus.
		/// </summary>
		private void frmEditUser_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				// A new user (Id -1) opens the help topic for adding a user. An existing user
				// opens the topic for editing one.
				if (UživatelInfo.Id == -1)
				{
					frmMain.ProveďAkci(frmMain.Akce.ZobrazitNápovědu, frmMain.TémaNápovědy.PřidatNovéhoUživatele);
				}
				else
				{
					frmMain.ProveďAkci(frmMain.Akce.ZobrazitNápovědu, frmMain.TémaNápovědy.UpravitÚdajeOUživateli);
				}
			}
		}

        private void cbOdeslaniDovoz_CheckedChanged(object sender, EventArgs e)
        {
            // Import has only one sending box, so the foreign box follows that box alone.
            cbOdeslaniDovozC.Enabled = cbOdeslaniDovoz.Checked; 
            if (!cbOdeslaniDovozC.Enabled)
            {
                cbOdeslaniDovozC.Checked = false;
            }
        }

        /// <summary>
        /// Nothing changes unless the user answers Yes in the confirmation dialog.
        /// </summary>
        private void btnReset2FA_Click(object sender, EventArgs e)
        {
            if (Reset2FADialogResult() == DialogResult.Yes)
            {
                Reset2FA();
            }
        }

        /// <summary>
        /// The login shown in the message is the one stored in UživatelInfo, not the text currently
        /// in the login box.
        /// </summary>
        private DialogResult Reset2FADialogResult()
        {
            // No is the default button here too, because the reset removes the stored key.
            return XtraMessageBox.Show($"  Opravdu si přejete resetovat dvoufaktorovou autentizaci pro uživatele '{UživatelInfo.Login}'?\n\r\n\r   Tímto krokem se smaže stávající klíč a uživatel bude při příštím přihlášení vyzván k opětovné registraci.\n\r", "Reset dvoufaktorové autentizace", 
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// This is called only after the user confirms. It clears the key, shows the confirmation
        /// message, and disables the button, in that order.
        /// </summary>
        private void Reset2FA()
        {
            // Only the in-memory object is changed here. The reset takes effect once the edited
            // user is saved.
            UživatelInfo.Klic2FA = null;
            // With the key and the date both null, Reset2FAButton would also disable the button,
            // the same state set directly below.
            UživatelInfo.Datum2FA = null;
            MessageAfterOkReset2FA();
            // The button is disabled right away because there is nothing left to reset.
            Disabled2FAButton();
        }

        /// <summary>
        /// The constructor calls this once, right after the controls exist. Reset2FA later disables
        /// the button directly instead of calling this again.
        /// </summary>
        private void Reset2FAButton()
        {
            // The button is enabled only when the user has a stored key or a date. A user who
            // never registered has nothing to reset.
            btnReset2FA.Enabled = UživatelInfo.Klic2FA != null || UživatelInfo.Datum2FA != null;
        }

        /// <summary>
        /// Used after a reset. A later reset cannot be started from this dialog, since nothing
        /// re-enables the button.
        /// </summary>
        private void Disabled2FAButton()
        {
            btnReset2FA.Enabled = false;
        }

        /// <summary>
        /// This has a single OK button and its result is ignored. It runs after the key and date
        /// have been cleared in memory.
        /// </summary>
        private void MessageAfterOkReset2FA()
        {
            XtraMessageBox.Show($"  Reset dvoufaktorové autentizace uživatele '{UživatelInfo.Login}' proběhl úspěšně.  \n\r", "Reset dvoufaktorové autentizace", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }
}
