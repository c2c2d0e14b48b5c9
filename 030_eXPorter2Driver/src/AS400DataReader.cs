/*
 * Presents an ADODB recordset as an IAnyDataReader, reading rows forward only and returning field
 * values by column index.
 */
using eXPorter2DataSources;
using ADODB;

namespace eXPorter2Driver
{
	public class AS400DataReader: IAnyDataReader
	{
		Recordset rs;
		bool readFirstRow;
		public AS400DataReader(Recordset rs)
		{
			this.rs = rs;
			readFirstRow = false;
		}

		public bool Read()
		{
			if (!rs.EOF)
			{
				// The first Read moves to the first row rather than past it, so that row is not
				// skipped. With two rows, Read returns true, true, then false.
				if (!readFirstRow)
				{
					rs.MoveFirst();
					readFirstRow = true;
				}
				else
				{
					rs.MoveNext();
				}
				return !rs.EOF;
			}
			return false;
		}

		public int FieldCount
		{
			get
			{
				return rs.Fields.Count;
			}
		}

		public object GetValue(int index)
		{
			return rs.Fields[index].Value;
		}

		public int GetValues(object[] objArr)
		{
			for (int i = 0; i < rs.Fields.Count; ++i)
			{
				objArr[i] = rs.Fields[i].Value;
			}

			return rs.Fields.Count;
		}

		public bool IsDBNull(int index)
		{
			// A null or DBNull Value counts as a database null here.
			object value = rs.Fields[index].Value;
			return value == null || System.Convert.IsDBNull(value);
		}

		public AnyQuerySchema GetSchemaTable()
		{
			return new AS400QuerySchema(rs);
		}

		public void Close()
		{
			rs.Close();
		}
	}
}
