/*
 * Lists the roles in the SQLite file named by the first argument, filtered by a pattern made from
 * the optional second argument, as tab-separated id, name and description, then prints how many
 * match. Cursor 0 fills the one-slot row buffers for each row, and cursor 2 fills the count
 * buffer.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Microsoft.Data.Sqlite;

namespace GeneXus.Programs
{
	public class wwroles
	{
		public static void Main( String[] args )
		{
			String AV14RolNombre = (args.Length > 1 ? args[1] : "");
			// For example "Adm" gives "Adm%", and no second argument gives "%".
			String lV14RolNombre = AV14RolNombre + "%";
			String[] H00722_A473RolDescripcion = new String[1];
			String[] H00722_A472RolNombre = new String[1];
			short[] H00722_A471RolId = new short[1];
			int[] H00724_AGRID_nRecordCount = new int[1];
			SqliteConnection connection = new SqliteConnection("Data Source=" + args[0]);
			connection.Open();
			DataStoreProvider pr_default = new DataStoreProvider(new GxContext(connection), new wwroles__default(), new Object[][] {
				new Object[] {H00722_A473RolDescripcion, H00722_A472RolNombre, H00722_A471RolId}
				, new Object[] {}
				, new Object[] {H00724_AGRID_nRecordCount}
			});
			pr_default.dynParam(0, new Object[] {AV14RolNombre, ""});
			pr_default.execute(0, new Object[] {lV14RolNombre});
			// execute has already read the first row, and status 101 means no row is left.
			while ( pr_default.getStatus(0) != 101 )
			{
				Console.WriteLine(H00722_A471RolId[0] + "\t" + H00722_A472RolNombre[0] + "\t" + H00722_A473RolDescripcion[0]);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			pr_default.dynParam(2, new Object[] {AV14RolNombre, ""});
			pr_default.execute(2, new Object[] {lV14RolNombre});
			Console.WriteLine("Roles: " + H00724_AGRID_nRecordCount[0]);
			pr_default.close(2);
			connection.Close();
		}
	}
}
