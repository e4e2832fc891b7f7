/*
 * Checks the list and count cursors of wwroles__default, run through DataStoreProvider, against an
 * in-memory SQLite database holding four roles. xUnit builds a new instance, and so a new
 * database, for every case.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Microsoft.Data.Sqlite;
using Xunit;

public class wwrolesTest
{
	private String[] H00722_A473RolDescripcion = new String[1];
	private String[] H00722_A472RolNombre = new String[1];
	private short[] H00722_A471RolId = new short[1];
	private int[] H00724_AGRID_nRecordCount = new int[1];
	private DataStoreProvider pr_default;

	public wwrolesTest( )
	{
		SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
		connection.Open();
		SqliteCommand cmd = connection.CreateCommand();
		// Roles.sql is read from the working directory and must create the Roles table that these
		// four rows go into.
		cmd.CommandText = File.ReadAllText("Roles.sql") + "INSERT INTO [Roles] VALUES (1, 'Usuario', 'Uso diario'), (2, 'Administrador', 'Todo'), (3, 'Admin', 'Casi todo'), (4, 'Jefe Adm', 'Equipo');";
		cmd.ExecuteNonQuery();
		Object[] H00722 = new Object[] {H00722_A473RolDescripcion, H00722_A472RolNombre, H00722_A471RolId};
		// Cursor 1 shares the row buffers of cursor 0, unlike Main where its entry is empty, so
		// one read loop serves both cursors.
		pr_default = new DataStoreProvider(new GxContext(connection), new wwroles__default(), new Object[][] {H00722, H00722, new Object[] {H00724_AGRID_nRecordCount}});
	}

	/// <summary>
	/// Rows come in name order, with "Admin" before "Administrador". "Jefe Adm" appears only for
	/// the empty filter, because its name does not start with "Adm".
	/// </summary>
	[Theory]
	[InlineData(0, "Adm", "3 Admin Casi todo|2 Administrador Todo|")]
	[InlineData(1, "Adm", "3 Admin Casi todo|2 Administrador Todo|")]
	[InlineData(0, "", "3 Admin Casi todo|2 Administrador Todo|4 Jefe Adm Equipo|1 Usuario Uso diario|")]
	public void listsRolesWhoseNameStartsWithTheFilter( int cursor ,
	                                                    String AV14RolNombre ,
	                                                    String rows )
	{
		String read = "";
		pr_default.dynParam(cursor, new Object[] {AV14RolNombre, ""});
		pr_default.execute(cursor, new Object[] {AV14RolNombre + "%"});
		while ( pr_default.getStatus(cursor) != 101 )
		{
			read = read + H00722_A471RolId[0] + " " + H00722_A472RolNombre[0] + " " + H00722_A473RolDescripcion[0] + "|";
			pr_default.readNext(cursor);
		}
		pr_default.close(cursor);
		Assert.Equal(rows, read);
	}

	[Theory]
	[InlineData("Adm", 2)]
	[InlineData("", 4)]
	public void countsRolesWhoseNameStartsWithTheFilter( String AV14RolNombre ,
	                                                     int count )
	{
		pr_default.dynParam(2, new Object[] {AV14RolNombre, ""});
		pr_default.execute(2, new Object[] {AV14RolNombre + "%"});
		// The count arrives with the row that execute reads, so no read loop is needed.
		pr_default.close(2);
		Assert.Equal(count, H00724_AGRID_nRecordCount[0]);
	}
}
