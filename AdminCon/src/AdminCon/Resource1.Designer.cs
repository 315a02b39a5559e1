namespace AdminCon
{
	/// <summary>
	/// Obrázky a ikony administrační konzole (Resource1.resx).
	/// </summary>
	internal static class Resource1
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("AdminCon.Resource1", typeof(Resource1).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Icon wave2
		{
			get { return (global::System.Drawing.Icon)ResourceManager.GetObject("wave2"); }
		}

		internal static global::System.Drawing.Bitmap edit1
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("edit1"); }
		}

		internal static global::System.Drawing.Bitmap Add1
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Add1"); }
		}

		internal static global::System.Drawing.Bitmap Del1
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Del1"); }
		}

		internal static global::System.Drawing.Bitmap CertifikátŠifrovací
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CertifikátŠifrovací"); }
		}

		internal static global::System.Drawing.Bitmap CertifikátDešifrovací
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CertifikátDešifrovací"); }
		}

		internal static global::System.Drawing.Bitmap CertifikátKořenový
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CertifikátKořenový"); }
		}

		internal static global::System.Drawing.Bitmap ImportŠifrovací
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportŠifrovací"); }
		}

		internal static global::System.Drawing.Bitmap ImportDešifrovací
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportDešifrovací"); }
		}

		internal static global::System.Drawing.Bitmap ImportKořenový
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportKořenový"); }
		}

		internal static global::System.Drawing.Bitmap start
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("start"); }
		}

		internal static global::System.Drawing.Bitmap Stop
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Stop"); }
		}

		internal static global::System.Drawing.Bitmap Restart
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Restart"); }
		}

		internal static global::System.Drawing.Bitmap ArchivPřijaté
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArchivPřijaté"); }
		}

		internal static global::System.Drawing.Bitmap ArchivVydané
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArchivVydané"); }
		}

		internal static global::System.Drawing.Bitmap ArchivVadné
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArchivVadné"); }
		}

		internal static global::System.Drawing.Bitmap Přijaté
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Přijaté"); }
		}

		internal static global::System.Drawing.Bitmap Odeslané
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Odeslané"); }
		}

		internal static global::System.Drawing.Bitmap Login
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Login"); }
		}

		internal static global::System.Drawing.Bitmap ChangePassword
		{
			get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ChangePassword"); }
		}
	}
}
