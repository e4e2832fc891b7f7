/*
 * Builds and runs three SQL Server queries over the Roles table: cursors 0 and 1 read description,
 * name and id ordered by name, and cursor 2 counts rows. getDynamicStatement sends each cursor
 * number to a builder that adds a LIKE filter on RolNombre only when the name filter is not blank.
 * Each builder returns the SQL text and a one-element short array that is 0 when the filter is
 * used and 1 when it is left out. setParameters binds the filter value only when parms[0] is 0,
 * the same convention. getResults copies each fetched row into caller buffers.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using System.Data.SqlTypes;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class wwroles__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so all instances share it; it is filled on the first getCursors call, and its
		/// positions match cursor numbers 0 to 2.
		/// </summary>
		private static CursorDef[] def;

		protected Object[] conditional_H00722(IGxContext context, string AV14RolNombre ,
															string A472RolNombre )
		{
			String sWhereString = "";
			String scmdbuf = "SELECT [RolDescripcion], [RolNombre], [RolId] FROM [Roles] WITH (NOLOCK)";
			// Stays 0 when the filter is added and becomes 1 when it is skipped.
			short[] GXv_int1 = new short[1];

			// RTrim runs before the emptiness check, so input such as "   " counts as blank and
			// adds no filter.
			if ( !(String.IsNullOrEmpty(StringUtil.RTrim( AV14RolNombre))) )
			{
				// With a single condition, sWhereString is still empty here, so the branch without
				// " and " is the one taken.
				if ( StringUtil.StrCmp(sWhereString, "") != 0 )
				{
					sWhereString = sWhereString + " and ([RolNombre] like @lV14RolNombre)";
				}
				else
				{
					sWhereString = sWhereString + " ([RolNombre] like @lV14RolNombre)";
				}
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( StringUtil.StrCmp(sWhereString, "") != 0 )
			{
				scmdbuf = scmdbuf + " WHERE " + sWhereString;
			}
			// ORDER BY goes after any WHERE so the clauses stay in valid SQL order.
			scmdbuf = scmdbuf + " ORDER BY [RolNombre]";
			// Slot 0 holds the SQL text and slot 1 holds the skip-flag array.
			Object[] GXv_Object2 = new Object[2];
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Produces text identical to conditional_H00722, and its CursorDef below is identical as
		/// well.
		/// </summary>
		protected Object[] conditional_H00723(IGxContext context, string AV14RolNombre ,
															string A472RolNombre )
		{
			String sWhereString = "";
			String scmdbuf = "SELECT [RolDescripcion], [RolNombre], [RolId] FROM [Roles] WITH (NOLOCK)";
			short[] GXv_int3 = new short[1];

			if ( !(String.IsNullOrEmpty(StringUtil.RTrim( AV14RolNombre))) )
			{
				if ( StringUtil.StrCmp(sWhereString, "") != 0 )
				{
					sWhereString = sWhereString + " and ([RolNombre] like @lV14RolNombre)";
				}
				else
				{
					sWhereString = sWhereString + " ([RolNombre] like @lV14RolNombre)";
				}
			}
			else
			{
				GXv_int3[0] = 1;
			}
			if ( StringUtil.StrCmp(sWhereString, "") != 0 )
			{
				scmdbuf = scmdbuf + " WHERE " + sWhereString;
			}
			scmdbuf = scmdbuf + " ORDER BY [RolNombre]";
			Object[] GXv_Object4 = new Object[2];
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		protected Object[] conditional_H00724(IGxContext context, string AV14RolNombre ,
															string A472RolNombre )
		{
			String sWhereString = "";
			String scmdbuf = "SELECT COUNT(*) FROM [Roles] WITH (NOLOCK)";
			// Stays empty, so the count query gets no ORDER BY.
			String sOrderString = "";
			short[] GXv_int5 = new short[1];

			if ( !(String.IsNullOrEmpty(StringUtil.RTrim( AV14RolNombre))) )
			{
				if ( StringUtil.StrCmp(sWhereString, "") != 0 )
				{
					sWhereString = sWhereString + " and ([RolNombre] like @lV14RolNombre)";
				}
				else
				{
					sWhereString = sWhereString + " ([RolNombre] like @lV14RolNombre)";
				}
			}
			else
			{
				GXv_int5[0] = 1;
			}
			if ( StringUtil.StrCmp(sWhereString, "") != 0 )
			{
				scmdbuf = scmdbuf + " WHERE " + sWhereString;
			}
			scmdbuf = scmdbuf + sOrderString;
			Object[] GXv_Object6 = new Object[2];
			GXv_Object6[0] = scmdbuf;
			GXv_Object6[1] = GXv_int5;
			return GXv_Object6 ;
		}

		public override Object [] getDynamicStatement( int cursor ,
					IGxContext context ,
					 Object [] dynConstraints )
		{
			// Cursor numbers outside 0 to 2 fall through to the base implementation.
			switch ( cursor )
			{
					case 0 :
						return conditional_H00722(context, (string)dynConstraints[0] , (string)dynConstraints[1] );
					case 1 :
						return conditional_H00723(context, (string)dynConstraints[0] , (string)dynConstraints[1] );
					case 2 :
						return conditional_H00724(context, (string)dynConstraints[0] , (string)dynConstraints[1] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			// Called on every request, but the null check inside means the definitions are built
			// only once.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				, new ForEachCursor(def[1])
				, new ForEachCursor(def[2])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmH00722 ;
				// Each list declares @lV14RolNombre as VarChar of size 40, the placeholder name
				// the builders put into the SQL.
				prmH00722 = new Object[] {
				new Object[] {"@lV14RolNombre",SqlDbType.VarChar,40,0}
				} ;
				Object[] prmH00723 ;
				prmH00723 = new Object[] {
				new Object[] {"@lV14RolNombre",SqlDbType.VarChar,40,0}
				} ;
				Object[] prmH00724 ;
				prmH00724 = new Object[] {
				new Object[] {"@lV14RolNombre",SqlDbType.VarChar,40,0}
				} ;
				// Array order must match the cursor numbers that getDynamicStatement, getResults
				// and setParameters switch on.
				def= new CursorDef[] {
					new CursorDef("H00722", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00722,11, 0,true,false )
					, new CursorDef("H00723", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00723,11, 0,true,false )
					, new CursorDef("H00724", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00724,1, 0,true,false )
				 };
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			// Column ordinals are 1-based and follow the SELECT order: description goes to buf[0],
			// name to buf[1], and id, read as a short, to buf[2].
			switch ( cursor )
			{
					case 0 :
						((String[]) buf[0])[0] = rslt.getVarchar(1) ;
						((String[]) buf[1])[0] = rslt.getVarchar(2) ;
						((short[]) buf[2])[0] = rslt.getShort(3);
						return;
					case 1 :
						((String[]) buf[0])[0] = rslt.getVarchar(1) ;
						((String[]) buf[1])[0] = rslt.getVarchar(2) ;
						((short[]) buf[2])[0] = rslt.getShort(3);
						return;
					case 2 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						return;
			}
		}

		public void setParameters( int cursor ,
		                            IFieldSetter stmt ,
		                            Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						// The index is incremented before use, so the filter binds at position 1;
						// when parms[0] is 1 nothing is bound, which matches SQL built without the
						// placeholder.
						short GXv_int7=0;
						if ( (short)parms[0]==0 )
						{
							GXv_int7 = (short)(GXv_int7+1);
							stmt.SetParameter(GXv_int7, (String)parms[1]);
						}
						return;
					case 1 :
						short GXv_int9=0;
						if ( (short)parms[0]==0 )
						{
							GXv_int9 = (short)(GXv_int9+1);
							stmt.SetParameter(GXv_int9, (String)parms[1]);
						}
						return;
					case 2 :
						short GXv_int11=0;
						if ( (short)parms[0]==0 )
						{
							GXv_int11 = (short)(GXv_int11+1);
							stmt.SetParameter(GXv_int11, (String)parms[1]);
						}
						return;
			}
		}
	}
}
