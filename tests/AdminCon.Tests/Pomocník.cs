using System;
using System.Reflection;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminCon.Tests
{
	static class Pomocník
	{
		/// <summary>Spustí akci na vlastním vlákně STA (okna Windows Forms) a předá její výjimku.</summary>
		public static void NaVlákněSTA(Action akce)
		{
			Exception chyba = null;
			Thread vlákno = new Thread(() =>
			{
				try { akce(); }
				catch (Exception ex) { chyba = ex; }
			});
			vlákno.SetApartmentState(ApartmentState.STA);
			vlákno.Start();
			vlákno.Join();
			if (chyba != null)
				throw new Exception("Chyba na vlákně formuláře", chyba);
		}

		public static T Pole<T>(object objekt, string název)
		{
			return (T)objekt.GetType().GetField(název, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objekt);
		}
	}
}
