/*
 * Keeps the application's settings in a SQLite file named config.db: clusters, the node names and
 * linemen tied to them by cluster code, and color range rules. Every method shares the one static
 * connection cnn. dbConnect opens it on an existing file, or else creates the file through
 * dbCreate and adds the tables through dbcreateTable. dbConnect must run before any write method,
 * since those use cnn as it is, while the read methods reopen cnn when it is not open. Reads fill
 * a DataTable and copy each row by column position into clusterClass, nodeClass, linemanClass or
 * colorRangeClass objects, turning every value into a string with ToString, so NULL columns come
 * back as empty strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace AUTOCLUSTER
{
    public static class sqliteClass
    {
        /// <summary>
        /// Shared by every method; null until dbConnect or dbCreate assigns it.
        /// </summary>
        public static SQLiteConnection cnn;
        /// <summary>
        /// Looks for config.db under the process's current directory, so the result depends on the
        /// working directory at startup, and the connection string names the same bare file name.
        /// An existing file is assumed to already hold the tables; only a newly created file gets
        /// dbcreateTable.
        /// </summary>
        public static void dbConnect()
        {
            string missingFile = Directory.GetCurrentDirectory() + "\\config.db";
            if (File.Exists(missingFile))
            {
                cnn = new SQLiteConnection("Data Source=config.db;Version=3;New=False;Compress=false;");
                cnn.Open();
            }else
            {
                dbCreate();
                dbcreateTable();
            }
        }
        /// <summary>
        /// Makes an empty database file with SQLiteConnection.CreateFile and opens cnn on it, which
        /// dbcreateTable then needs.
        /// </summary>
        public static void dbCreate()
        {
            SQLiteConnection.CreateFile("config.db");
            cnn = new SQLiteConnection("Data Source=config.db;Version=3;New=False;Compress=false;");
            cnn.Open();
        }
        public static void dbcreateTable()
        {
            // Four CREATE TABLE statements run as one command. NODE_NAMES and LINEMANS point at
            // CLUSTERS through cluster_code, and color_range stands alone. SQLite enforces foreign
            // keys only when that support is switched on, which this connection string does not
            // request, so changes in CLUSTERS neither cascade to nor are blocked by child rows.
            // The statements have no IF NOT EXISTS, so running them on a database that already has
            // these tables throws.
            String sql03 = "CREATE TABLE \"CLUSTERS\" ( \"cluster_code\" TEXT, \"cluster_name\" TEXT, CONSTRAINT \"PK_CLUSTERS\" PRIMARY KEY (\"cluster_code\") );" +
                "     CREATE TABLE \"NODE_NAMES\" ( \"node_id\" INTEGER PRIMARY KEY AUTOINCREMENT, \"node_name\" TEXT, \"cluster_code\" TEXT, FOREIGN KEY (\"cluster_code\") REFERENCES \"CLUSTERS\" (\"cluster_code\")  );" +
                "CREATE TABLE \"LINEMANS\" ( \"lineman_id\" INTEGER PRIMARY KEY AUTOINCREMENT, \"lineman_fullname\" TEXT,   \"cluster_code\" TEXT,  \"lineman_status\" INTEGER, \"lineman_code\"	TEXT, FOREIGN KEY (\"cluster_code\") REFERENCES \"CLUSTERS\" (\"cluster_code\") );" +
                "  CREATE TABLE \"color_range\" ( \"color_range_id\" INTEGER PRIMARY KEY AUTOINCREMENT , \"color_range_name\" TEXT, \"color_range_inputA\" TEXT, \"color_range_inputB\" TEXT, \"color_range_condition\" TEXT, \"color_range_color\" TEXT, \"color_range_bold\" TEXT);";


            SQLiteCommand command = new SQLiteCommand(sql03, cnn);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// cluster_code is the primary key, so inserting a code that already exists throws a
        /// constraint SQLiteException. The lowercase table name still reaches CLUSTERS because
        /// SQLite identifiers ignore case.
        /// </summary>
        public static void dbAddCluster(String code, String clusterName)
        {
            String sql = "insert into clusters (cluster_code, cluster_name) values (@code, @clusterName)";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@code", code);
            command.Parameters.AddWithValue("@clusterName", clusterName);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Can change the key itself: the row found by oldCode gets newCode and the new name. Nodes
        /// and linemen keep the old code; dbUpdateAllNodeToNewCluster moves the nodes, and no
        /// method here moves linemen in bulk. A newCode already used by another row throws on the
        /// key.
        /// </summary>
        public static void dbUpdateCluster(string oldCode,string newCode,String clusterName)
        {
            String sql = "update clusters set cluster_code=@newCode, cluster_name=@clusterName where cluster_code=@oldCode";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@newCode", newCode);
            command.Parameters.AddWithValue("@clusterName", clusterName);
            command.Parameters.AddWithValue("@oldCode", oldCode);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes only the cluster row; nodes and linemen carrying that code stay in their tables.
        /// A code with no row changes nothing and raises no error.
        /// </summary>
        public static void dbDeleteCluster(string code)
        {
            String sql = "delete from clusters where cluster_code=@code";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@code", code);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// SELECT * returns columns in table order, so index 0 is cluster_code and index 1 is
        /// cluster_name. An empty table gives an empty list, not null.
        /// </summary>
        public static List<clusterClass> dbReadCluster()
        {
            if(cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT * FROM clusters");
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<clusterClass> listCluster = new List<clusterClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    clusterClass cs = new clusterClass();
                    cs.cluster_code = datatable.Rows[i][0].ToString();
                    cs.cluster_name = datatable.Rows[i][1].ToString();
                    listCluster.Add(cs);
                }

                return listCluster;
            }
        }

        /// <summary>
        /// Returns a list even though cluster_code is unique, so callers get zero or one element.
        /// The = comparison is case-sensitive by default.
        /// </summary>
        public static List<clusterClass> dbReadClusterByCode(string code)
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT cluster_code, cluster_name FROM clusters where cluster_code=@code");
                cmd.Parameters.AddWithValue("@code", code);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<clusterClass> listCluster = new List<clusterClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    clusterClass cs = new clusterClass();
                    cs.cluster_code = datatable.Rows[i][0].ToString();
                    cs.cluster_name = datatable.Rows[i][1].ToString();
                    listCluster.Add(cs);
                }

                return listCluster;
            }
        }
        //node
        public static void dbAddNode(String code, String nodeName)
        {
            // Passing NULL for the INTEGER PRIMARY KEY AUTOINCREMENT column lets SQLite assign the
            // next node_id.
            String sql = "insert into node_names (node_id, node_name, cluster_code) values (NULL, @nodeName, @code)";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@nodeName", nodeName);
            command.Parameters.AddWithValue("@code", code);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// node_id arrives as text. SQLite applies the INTEGER column's affinity to the bound value
        /// when comparing, so "7" still matches the row whose id is 7. An id with no row updates
        /// nothing.
        /// </summary>
        public static void dbUpdateNode(string node_id, String nodeName,string clusterCode)
        {
            String sql = "update node_names set node_name=@nodeName, cluster_code=@clusterCode where node_id=@node_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@nodeName", nodeName);
            command.Parameters.AddWithValue("@clusterCode", clusterCode);
            command.Parameters.AddWithValue("@node_id", node_id);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Moves every node from one cluster code to another in one statement; for example, after
        /// dbUpdateCluster changes "A1" to "B1", this call gives all "A1" nodes the code "B1".
        /// Linemen are not touched.
        /// </summary>
        public static void dbUpdateAllNodeToNewCluster(string oldclusterCode, string newclusterCode)
        {
            String sql = "update node_names set cluster_code=@newclusterCode where cluster_code=@oldclusterCode";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@newclusterCode", newclusterCode);
            command.Parameters.AddWithValue("@oldclusterCode", oldclusterCode);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Matches the id the same way as dbUpdateNode; an unknown id deletes nothing.
        /// </summary>
        public static void dbDeleteNode(string node_id)
        {
            String sql = "delete from node_names where node_id=@node_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@node_id", node_id);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Columns by position: 0 node_id, 1 node_name, 2 cluster_code. node_id comes back as its
        /// decimal string.
        /// </summary>
        public static List<nodeClass> dbReadNode()
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT * FROM node_names");
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<nodeClass> listNode = new List<nodeClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    nodeClass data = new nodeClass();
                    data.node_id = datatable.Rows[i][0].ToString();
                    data.node_name = datatable.Rows[i][1].ToString();
                    data.cluster_code = datatable.Rows[i][2].ToString();
                    listNode.Add(data);
                }

                return listNode;
            }
        }

        public static List<nodeClass> dbReadNodeByCluster(string clusterCode)
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT node_id, node_name, cluster_code FROM node_names where cluster_code=@clusterCode");
                cmd.Parameters.AddWithValue("@clusterCode", clusterCode);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<nodeClass> listNode = new List<nodeClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    nodeClass data = new nodeClass();
                    data.node_id = datatable.Rows[i][0].ToString();
                    data.node_name = datatable.Rows[i][1].ToString();
                    data.cluster_code = datatable.Rows[i][2].ToString();
                    listNode.Add(data);
                }

                return listNode;
            }
        }

        public static List<nodeClass> dbReadNodeByStartsWith(string startString)
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                // The pattern is the input followed by %, so it matches names that start with the
                // input. SQLite's LIKE ignores ASCII letter case by default, and any % or _ inside
                // the input also acts as a wildcard. An empty input matches every name.
                cmd.CommandText = ("SELECT node_id, node_name, cluster_code FROM node_names where node_name LIKE @startString || '%'");
                cmd.Parameters.AddWithValue("@startString", startString);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<nodeClass> listNode = new List<nodeClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    nodeClass data = new nodeClass();
                    data.node_id = datatable.Rows[i][0].ToString();

                    data.node_name = datatable.Rows[i][1].ToString();
                   
                    data.cluster_code = datatable.Rows[i][2].ToString();

                    // Names ending in * are filtered out after the query: with input "AB", "ab-01"
                    // and "AB7" are returned but "AB7*" is not.
                    if (!data.node_name.EndsWith("*"))
                    {
                        listNode.Add(data);
                    }
                }

                return listNode;
            }
        }

        //lineman
        public static void dbAddLineman(String linemanFullname, String clusterCode, String linemanCode)
        {
            // lineman_status is written as 0 on every insert, and NULL lets SQLite number
            // lineman_id.
            String sql = "insert into linemans (lineman_id, lineman_fullname, cluster_code, lineman_status, lineman_code) values (NULL, @linemanFullname, @clusterCode, 0, @linemanCode)";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@linemanFullname", linemanFullname);
            command.Parameters.AddWithValue("@clusterCode", clusterCode);
            command.Parameters.AddWithValue("@linemanCode", linemanCode);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Rewrites the name, cluster and code but leaves lineman_status as it is. lineman_id is
        /// matched the same way as node ids.
        /// </summary>
        public static void dbUpdateLineman(string lineman_id, String lineman_fullname,string cluster_code, string lineman_code)
        {
            String sql = "update  linemans set lineman_fullname=@lineman_fullname, cluster_code=@cluster_code, lineman_code=@lineman_code where lineman_id=@lineman_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@lineman_fullname", lineman_fullname);
            command.Parameters.AddWithValue("@cluster_code", cluster_code);
            command.Parameters.AddWithValue("@lineman_code", lineman_code);
            command.Parameters.AddWithValue("@lineman_id", lineman_id);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes one lineman by id; an unknown id changes nothing.
        /// </summary>
        public static void dbDeleteLineman(string lineman_id)
        {
            String sql = "delete from linemans where lineman_id=@lineman_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@lineman_id", lineman_id);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Positions 0 to 4 follow the LINEMANS column order: id, full name, cluster code, status,
        /// code. The status comes back as text, for example "0".
        /// </summary>
        public static List<linemanClass> dbReadLineman()
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT * FROM linemans");
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<linemanClass> listcs = new List<linemanClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    linemanClass cs = new linemanClass();
                    cs.lineman_id = datatable.Rows[i][0].ToString();
                    cs.lineman_fullname = datatable.Rows[i][1].ToString();
                    cs.cluster_code =datatable.Rows[i][2].ToString();
                    cs.lineman_status = datatable.Rows[i][3].ToString();
                    cs.lineman_code = datatable.Rows[i][4].ToString();

                    listcs.Add(cs);
                }

                return listcs;
            }
        }

        /// <summary>
        /// Returns a single lineman, not a list: the first row the query yields, or null when the
        /// cluster has none. When a cluster has several linemen, which one comes first is not
        /// fixed, because the query has no ORDER BY.
        /// </summary>
        public static linemanClass dbReadLinemanByCluster(string clusterCode)
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT lineman_id, lineman_fullname, cluster_code, lineman_status, lineman_code  FROM linemans where cluster_code=@clusterCode");
                cmd.Parameters.AddWithValue("@clusterCode", clusterCode);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                linemanClass data = null;
                if (datatable.Rows.Count>0)
                {
                    data = new linemanClass();
                    data.lineman_id = datatable.Rows[0][0].ToString();
                    data.lineman_fullname = datatable.Rows[0][1].ToString();
                    data.cluster_code = datatable.Rows[0][2].ToString();
                    data.lineman_status = datatable.Rows[0][3].ToString();
                    data.lineman_code = datatable.Rows[0][4].ToString();
                }
                
                return data;
            }
        }

        /// <summary>
        /// All six values are stored as TEXT, including the color and the bold flag.
        /// dbReadColorRange later expects the color text to parse as an Int32.
        /// </summary>
        public static void dbAddColorRange(String color_range_name,  String color_range_inputA, String color_range_inputB, String color_range_condition, String color_range_color, String color_range_bold)
        {
            String sql = "insert into color_range (color_range_id, color_range_name, color_range_inputA, color_range_inputB, color_range_condition, color_range_color, color_range_bold) values (NULL, @color_range_name, @color_range_inputA, @color_range_inputB, @color_range_condition, @color_range_color, @color_range_bold)";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@color_range_name", color_range_name);
            command.Parameters.AddWithValue("@color_range_inputA", color_range_inputA);
            command.Parameters.AddWithValue("@color_range_inputB", color_range_inputB);
            command.Parameters.AddWithValue("@color_range_condition", color_range_condition);
            command.Parameters.AddWithValue("@color_range_color", color_range_color);
            command.Parameters.AddWithValue("@color_range_bold", color_range_bold);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites all six fields of the row with the given id; an id with no row updates
        /// nothing.
        /// </summary>
        public static void dbUpdateColorRange(string color_range_id, String color_range_name, String color_range_inputA, String color_range_inputB, String color_range_condition, String color_range_color, String color_range_bold)
        {
            String sql = "update  color_range set color_range_name=@color_range_name, color_range_inputA=@color_range_inputA, color_range_inputB=@color_range_inputB, color_range_condition=@color_range_condition, color_range_color=@color_range_color, color_range_bold=@color_range_bold where color_range_id=@color_range_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@color_range_name", color_range_name);
            command.Parameters.AddWithValue("@color_range_inputA", color_range_inputA);
            command.Parameters.AddWithValue("@color_range_inputB", color_range_inputB);
            command.Parameters.AddWithValue("@color_range_condition", color_range_condition);
            command.Parameters.AddWithValue("@color_range_color", color_range_color);
            command.Parameters.AddWithValue("@color_range_bold", color_range_bold);
            command.Parameters.AddWithValue("@color_range_id", color_range_id);
            command.ExecuteNonQuery();
        }
        public static void dbDeleteColorRange(string color_range_id)
        {
            String sql = "delete from color_range where color_range_id=@color_range_id";
            SQLiteCommand command = new SQLiteCommand(sql, cnn);
            command.Parameters.AddWithValue("@color_range_id", color_range_id);
            command.ExecuteNonQuery();
        }

        public static List<colorRangeClass> dbReadColorRange()
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT * FROM color_range");
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                List<colorRangeClass> listcs = new List<colorRangeClass>();

                for (int i = 0; i < datatable.Rows.Count; i++)
                {
                    colorRangeClass cs = new colorRangeClass();
                    cs.color_range_id = datatable.Rows[i][0].ToString();
                    cs.color_range_name = datatable.Rows[i][1].ToString();
                    cs.color_range_inputA = datatable.Rows[i][2].ToString();
                    cs.color_range_inputB = datatable.Rows[i][3].ToString();
                    cs.color_range_condition = datatable.Rows[i][4].ToString();
                    int color_range_color = -1;
                    // A row whose color text is not a valid Int32, such as an empty value or
                    // "12.5", is left out of the list entirely, so the list can be shorter than
                    // the table. For a kept row, "255" becomes 255.
                    if (Int32.TryParse(datatable.Rows[i][5].ToString(), out color_range_color))
                    {
                        cs.color_range_color = color_range_color;
                        cs.color_range_bold = datatable.Rows[i][6].ToString();
                        listcs.Add(cs);
                    }
                   
                }

                return listcs;
            }
        }

        /// <summary>
        /// Returns null when no row has the id.
        /// </summary>
        public static colorRangeClass dbReadColorRangeById(string color_range_id)
        {
            if (cnn.State != ConnectionState.Open)
            {
                cnn.Open();
            }
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = ("SELECT color_range_id, color_range_name, color_range_inputA, color_range_inputB, color_range_condition, color_range_color, color_range_bold  FROM color_range where color_range_id=@color_range_id");
                cmd.Parameters.AddWithValue("@color_range_id", color_range_id);
                SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                DataTable datatable = new DataTable();
                sda.Fill(datatable);
                colorRangeClass cs = null;
                if (datatable.Rows.Count > 0)
                {
                    cs = new colorRangeClass();
                    cs.color_range_id = datatable.Rows[0][0].ToString();
                    cs.color_range_name = datatable.Rows[0][1].ToString();
                    cs.color_range_inputA = datatable.Rows[0][2].ToString();
                    cs.color_range_inputB = datatable.Rows[0][3].ToString();
                    cs.color_range_condition = datatable.Rows[0][4].ToString();
                    int color_range_color = -1;
                    // Unlike dbReadColorRange, a row whose color fails to parse is still returned,
                    // with color_range_color and color_range_bold left at the values
                    // colorRangeClass starts them with.
                    if (Int32.TryParse(datatable.Rows[0][5].ToString(), out color_range_color))
                    {
                        cs.color_range_color = color_range_color;
                        cs.color_range_bold = datatable.Rows[0][6].ToString();
                    }

                }
               return cs;
            }
        }
    }
}
