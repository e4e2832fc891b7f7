// Stand-in for the GeneXus .NET runtime: just what wwroles__default and its start call, running the cursors over ADO.NET.
using System;
using System.Collections.Generic;
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		DbConnection Connection { get; }
	}

	public class GxContext : IGxContext
	{
		public GxContext( DbConnection connection )
		{
			Connection = connection;
		}

		public DbConnection Connection { get; }
	}
}

namespace GeneXus.Utils
{
	public class StringUtil
	{
		public static String RTrim( String s )
		{
			return s?.TrimEnd(' ');
		}

		public static int StrCmp( String s1 , String s2 )
		{
			return String.CompareOrdinal(s1, s2);
		}
	}
}

namespace GeneXus.Data
{
	public class GxErrorMask
	{
		public const int GX_NOMASK = 1;
		public const int GX_MASKLOOPLOCK = 2;
	}
}

namespace GeneXus.Data.NTier
{
	public class DataStoreHelperBase
	{
		public virtual Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints )
		{
			return null;
		}
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );

		Object[] getDynamicStatement( int cursor , IGxContext context , Object[] dynConstraints );

		void getResults( int cursor , IFieldGetter rslt , Object[] buf );

		void setParameters( int cursor , IFieldSetter stmt , Object[] parms );
	}

	public class CursorDef
	{
		public Object[] parms;

		public CursorDef( String name , String stmt , bool current , int errMask , bool hold , IDataStoreHelper parent , Object[] parms , int blockSize , int timeout , bool cached , bool dynamic )
		{
			this.parms = parms;
		}
	}

	public interface ICursor
	{
	}

	public class Cursor : ICursor
	{
		public CursorDef def;
		public Object[] dynConstraints;
		public DbDataReader reader;
		public int status;

		public Cursor( CursorDef def )
		{
			this.def = def;
		}
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def)
		{
		}
	}

	public interface IFieldGetter
	{
		String getVarchar( int id );

		short getShort( int id );

		int getInt( int id );
	}

	public interface IFieldSetter
	{
		void SetParameter( int id , String parm );
	}

	public class DataStoreProvider
	{
		private IGxContext context;
		private IDataStoreHelper helper;
		private Object[][] buffers;
		private Cursor[] cursors;

		public DataStoreProvider( IGxContext context , IDataStoreHelper helper , Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = (Cursor[])helper.getCursors();
		}

		public void dynParam( int cursor , Object[] dynConstraints )
		{
			cursors[cursor].dynConstraints = dynConstraints;
		}

		public void execute( int cursor , Object[] parms )
		{
			Object[] stmt = helper.getDynamicStatement(cursor, context, cursors[cursor].dynConstraints);
			short[] skip = (short[])stmt[1];
			DbCommand cmd = context.Connection.CreateCommand();
			cmd.CommandText = ((String)stmt[0]).Replace(" WITH (NOLOCK)", "");
			Object[] allParms = new Object[skip.Length + parms.Length];
			List<Object> bound = new List<Object>();
			for ( int i = 0 ; i < skip.Length ; i++ )
			{
				allParms[i] = skip[i];
				if ( skip[i] == 0 )
				{
					bound.Add(cursors[cursor].def.parms[i]);
				}
			}
			parms.CopyTo(allParms, skip.Length);
			helper.setParameters(cursor, new GxFieldSetter(cmd, bound), allParms);
			cursors[cursor].reader = cmd.ExecuteReader();
			readNext(cursor);
		}

		public void readNext( int cursor )
		{
			Cursor c = cursors[cursor];
			c.status = (c.reader.Read() ? 0 : 101);
			if ( c.status == 0 )
			{
				helper.getResults(cursor, new GxFieldGetter(c.reader), buffers[cursor]);
			}
		}

		public int getStatus( int cursor )
		{
			return cursors[cursor].status;
		}

		public void close( int cursor )
		{
			cursors[cursor].reader.Dispose();
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	public class GxFieldGetter : IFieldGetter
	{
		private DbDataReader reader;

		public GxFieldGetter( DbDataReader reader )
		{
			this.reader = reader;
		}

		public String getVarchar( int id )
		{
			return (reader.IsDBNull(id-1) ? "" : reader.GetString(id-1));
		}

		public short getShort( int id )
		{
			return reader.GetInt16(id-1);
		}

		public int getInt( int id )
		{
			return reader.GetInt32(id-1);
		}
	}

	public class GxFieldSetter : IFieldSetter
	{
		private DbCommand cmd;
		private List<Object> parms;

		public GxFieldSetter( DbCommand cmd , List<Object> parms )
		{
			this.cmd = cmd;
			this.parms = parms;
		}

		public void SetParameter( int id , String parm )
		{
			DbParameter p = cmd.CreateParameter();
			p.ParameterName = (String)((Object[])parms[id-1])[0];
			p.Value = parm;
			cmd.Parameters.Add(p);
		}
	}
}
