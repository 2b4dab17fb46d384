/*
 * Reads and writes XPDL package rows in a SQL Server table through ADO.NET, choosing the highest
 * numeric version of a package for reads and updates. One shared instance holds the connection
 * string, taken from the "WorkflowConnection" config entry unless Configure is called first. Every
 * method opens and disposes its own connection, so calls share no connection state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace WebDesignerBL {
	public class DataGateway {
		/// <summary>
		/// Created on first Instance access, or replaced outright by Configure.
		/// </summary>
		private static DataGateway _instance;
		private string _connectionString;

		private DataGateway() {
			this._connectionString = ConfigurationManager.ConnectionStrings["WorkflowConnection"].ConnectionString;
		}

		private DataGateway(string connStr) {
			this._connectionString = connStr;
		}

		public static DataGateway Instance {
			get { return _instance ?? (_instance = new DataGateway()); }
		}

		/// <summary>
		/// Discards any existing instance, so later Instance calls use connStr instead of the
		/// config file.
		/// </summary>
		public static void Configure(string connStr) {
			_instance = new DataGateway(connStr);
		}
		
		/// <summary>
		/// Decodes the newest version's bytes as UTF-8; a package with no rows gives a null array,
		/// which GetString rejects.
		/// </summary>
		public string GetPackageContent(string packageId) {
			byte[] content = this.GetXPDLContent(packageId);
			return Encoding.UTF8.GetString(content);
		}

		public byte[] GetXPDLContent(string packageId) {
			byte[] content;
			using (SqlConnection Cn = new SqlConnection(this._connectionString)) {
				// Versions are cast to INT so that, for versions "2" and "10", 10 is chosen rather
				// than the string maximum "2".
				using (SqlCommand Cmd = new SqlCommand(@"SELECT xpdlcontent FROM xpdls
                                                        WHERE
	                                                        CAST(xpdlversion AS INT) = (
		                                                        SELECT MAX(CAST(xpdlversion AS INT)) FROM xpdls WHERE xpdlid = @xpdlid
	                                                        )
                                                        AND xpdlid = @xpdlid", Cn)) {
					Cn.Open();
					SqlParameter paramPackageId = Cmd.Parameters.Add("@xpdlid", SqlDbType.VarChar, 255);
					paramPackageId.Value = packageId;
					// ExecuteScalar yields null when no row matches, so content is then null.
					content = (byte[])Cmd.ExecuteScalar();
					Cn.Close();
				}
			}

			return content;
		}

		public void UpdateXPDLContent(string packageId, byte[] xpdlContent) {
			using (SqlConnection Cn = new SqlConnection(this._connectionString)) {
				// Touches only the highest-version rows; an unknown packageId updates zero rows
				// without error.
				using (SqlCommand Cmd = new SqlCommand(@"UPDATE xpdls 
                                                        SET xpdlcontent = @xpdlcontent 
                                                        WHERE
	                                                        CAST(xpdlversion AS INT) = (
		                                                        SELECT MAX(CAST(xpdlversion AS INT)) FROM xpdls WHERE xpdlid = @xpdlid
	                                                        )
                                                        AND xpdlid = @xpdlid", Cn)) {
					try {
						Cn.Open();
						SqlParameter paramPackageId = Cmd.Parameters.Add("@xpdlid", SqlDbType.VarChar, 255);
						paramPackageId.Value = packageId;
						SqlParameter paramXpdlContent = Cmd.Parameters.Add("@xpdlcontent", SqlDbType.Image);
						paramXpdlContent.Value = xpdlContent;
						Cmd.ExecuteNonQuery();
						Cn.Close();
					} catch (Exception) {
						throw;
					}
				}
			}
		}

		public string[] GetPackageIDs() {
			List<string> packageIds = new List<string>();
			using (SqlConnection Cn = new SqlConnection(this._connectionString)) {
				// DISTINCT collapses a package's several versions into one id.
				using (SqlCommand Cmd = new SqlCommand(@"SELECT DISTINCT xpdlid FROM xpdls", Cn)) {
					Cn.Open();
					using (SqlDataReader dr = Cmd.ExecuteReader()) {
						while (dr.Read()) {
							packageIds.Add(dr.GetString(0));
						}
					}

					Cn.Close();
				}
			}

			return packageIds.ToArray();
		}
	}
}
