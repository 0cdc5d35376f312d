// Stand-in for eSQL, the database engine that ran beside the program on the Pocket PC and can't be had here.
// It has only the members that Formulario calls and hands the real work to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace eSQL
{
	public class SqlConnection
	{
		private SqliteConnection conexion;

		/// <summary>
		/// The Database= part names the file, read as a path below the current folder.
		/// </summary>
		public SqlConnection(String cadena)
		{
			String ruta = "";
			foreach(String parte in cadena.Split(';'))
			{
				if(parte.StartsWith("Database="))
				{
					ruta = parte.Substring("Database=".Length).TrimStart('\\').Replace('\\', Path.DirectorySeparatorChar);
				}
			}
			conexion = new SqliteConnection("Data Source=" + ruta + ";FailIfMissing=True");
		}

		/// <summary>
		/// Throws when the file does not exist, as the engine fails when it can't open the database.
		/// </summary>
		public void Open()
		{
			conexion.Open();
		}

		public void Close()
		{
			conexion.Close();
		}

		public SqlCommand CreateCommand()
		{
			return new SqlCommand(conexion.CreateCommand());
		}
	}

	public class SqlCommand
	{
		private SqliteCommand comando;

		public SqlCommand(SqliteCommand comando)
		{
			this.comando = comando;
		}

		public String CommandText
		{
			get
			{
				return comando.CommandText;
			}
			set
			{
				comando.CommandText = value;
			}
		}

		public SqlDataReader ExecuteReader()
		{
			return new SqlDataReader(comando.ExecuteReader());
		}
	}

	public class SqlDataReader
	{
		private SqliteDataReader lector;

		public SqlDataReader(SqliteDataReader lector)
		{
			this.lector = lector;
		}

		public bool Read()
		{
			return lector.Read();
		}

		public void Close()
		{
			lector.Close();
		}

		public String GetString(int i)
		{
			return Convert.ToString(lector.GetValue(i));
		}
	}
}
