/*
 * Builds a typed DataSet by hand for the recipient address book: one table named Adresa with
 * string columns, and a row class with a read-only property for most of the columns. The table
 * creates an AdresaRow for every row it holds. Each property reads its cell either through
 * Hodnota, which rejects DBNull, or through NeboNull, which turns DBNull into null.
 */
using System;
using System.Data;

namespace ZallaDor.DphSender
{
	/// <summary>
	/// Adresář příjemců (adresar.xml): tabulka Adresa, jeden řádek na příjemce. Všechny sloupce jsou
	/// textové; přepínače obsahují "true"/"false".
	/// </summary>
	public class DataSetAdresy : DataSet
	{
		public DataSetAdresy()
		{
			DataSetName = "DataSetAdresy";
			Adresa = new AdresaDataTable();
			// The table is added to Tables under the name Adresa, so XML read into the set lands
			// in it by that name.
			Tables.Add(Adresa);
		}

		public AdresaDataTable Adresa { get; private set; }

		public class AdresaDataTable : TypedTableBase<AdresaRow>
		{
			/// <summary>
			/// The order of this array sets the column indexes: Mail is 0, Code is 1,
			/// InputFolderPath is 2, and so on up to MessageContentOstatni at 26.
			/// </summary>
			private static readonly string[] sloupce =
			{
				"Mail", "Code",
				"InputFolderPath", "InputFolderPathVyvoz", "InputFolderPathTranzit", "InputFolderPathOstatni",
				"SendDovoz", "SendDovozCV", "SendVyvoz", "SendTranzit", "SendOstatni",
				"ZipDovoz", "ZipVyvoz", "ZipTranzit", "ZipOstatni",
				"AddMessageAttachements", "AddMessageAttachementsVyvoz", "AddMessageAttachementsTranzit", "AddMessageAttachementsOstatni",
				"MessageSubject", "MessageSubjectVyvoz", "MessageSubjectTranzit", "MessageSubjectOstatni",
				"MessageContent", "MessageContentVyvoz", "MessageContentTranzit", "MessageContentOstatni"
			};

			public AdresaDataTable()
			{
				TableName = "Adresa";
				foreach (var sloupec in sloupce)
				{
					Columns.Add(sloupec, typeof(string));
				}
			}

			public int Count
			{
				// Rows.Count also counts rows that were deleted but whose changes have not yet
				// been accepted, so Count can be larger than the number of live address rows.
				get { return Rows.Count; }
			}

			/// <summary>
			/// The DataTable calls this for every new row, including rows loaded from XML, so every
			/// element of Rows is an AdresaRow and the casts made while enumerating the
			/// TypedTableBase succeed; GetRowType must name the same class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AdresaRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AdresaRow);
			}
		}

		/// <summary>
		/// Prázdná buňka (DBNull): adresa, přepínače zip a příloh vrací null, kód prázdný řetězec,
		/// ostatní vlastnosti vyhodí StrongTypingException jako typový DataSet.
		/// </summary>
		public class AdresaRow : DataRow
		{
			internal AdresaRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Mail { get { return NeboNull("Mail"); } }
			/// <summary>
			/// An empty Code cell gives "" instead of null, so callers can compare Code without
			/// checking for null.
			/// </summary>
			public string Code { get { return NeboNull("Code") ?? ""; } }

			public string InputFolderPath { get { return Hodnota("InputFolderPath"); } }
			public string InputFolderPathVyvoz { get { return Hodnota("InputFolderPathVyvoz"); } }
			public string InputFolderPathTranzit { get { return Hodnota("InputFolderPathTranzit"); } }
			public string InputFolderPathOstatni { get { return Hodnota("InputFolderPathOstatni"); } }

			public string ZipDovoz { get { return NeboNull("ZipDovoz"); } }
			public string ZipVyvoz { get { return NeboNull("ZipVyvoz"); } }
			public string ZipTranzit { get { return NeboNull("ZipTranzit"); } }
			public string ZipOstatni { get { return NeboNull("ZipOstatni"); } }

			public string AddMessageAttachements { get { return NeboNull("AddMessageAttachements"); } }
			public string AddMessageAttachementsVyvoz { get { return NeboNull("AddMessageAttachementsVyvoz"); } }
			public string AddMessageAttachementsTranzit { get { return NeboNull("AddMessageAttachementsTranzit"); } }
			public string AddMessageAttachementsOstatni { get { return NeboNull("AddMessageAttachementsOstatni"); } }

			public string MessageSubject { get { return Hodnota("MessageSubject"); } }
			public string MessageSubjectVyvoz { get { return Hodnota("MessageSubjectVyvoz"); } }
			public string MessageSubjectTranzit { get { return Hodnota("MessageSubjectTranzit"); } }
			public string MessageSubjectOstatni { get { return Hodnota("MessageSubjectOstatni"); } }

			public string MessageContent { get { return Hodnota("MessageContent"); } }
			public string MessageContentVyvoz { get { return Hodnota("MessageContentVyvoz"); } }
			public string MessageContentTranzit { get { return Hodnota("MessageContentTranzit"); } }
			public string MessageContentOstatni { get { return Hodnota("MessageContentOstatni"); } }

			private string Hodnota(string sloupec)
			{
				try
				{
					// Casting DBNull.Value to string throws InvalidCastException, which is
					// rethrown with the column name; for example, an empty InputFolderPath cell
					// gives a StrongTypingException that names 'InputFolderPath'.
					return (string)this[sloupec];
				}
				catch (InvalidCastException e)
				{
					throw new StrongTypingException(string.Format("Hodnota sloupce '{0}' v tabulce 'Adresa' je DBNull.", sloupec), e);
				}
			}

			private string NeboNull(string sloupec)
			{
				// IsNull is true only for DBNull, so a cell holding "" returns "" and a cell
				// holding "false" returns the text "false"; the caller decides how to read that
				// text.
				return IsNull(sloupec) ? null : (string)this[sloupec];
			}
		}
	}
}
