/*
 * Looks up dictionary entries in a SQLite database file through one connection held by the object.
 * Callers pass a file path, or get "dict.db" by default, then call Init to open the connection
 * before QueryWord or QuerySql use it. QueryWord copies one word's row from mw_haici_word into a
 * QueryRecord, and QuerySql runs caller-given SQL and returns the first row as name/value pairs.
 * Failures are shown with Tools.DlgShow instead of being thrown, so callers get false or an empty
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace MemWord
{
    public class DictQuery
    {
        /// <summary>
        /// Stays null until Init succeeds, and both query methods run their commands on it.
        /// </summary>
        SQLiteConnection m_conn = null; 
        public string m_strFile = "";

        public DictQuery()
        {
            m_strFile = "dict.db";
        }

        public DictQuery(string DictFile)
        {
            m_strFile = DictFile;
        }

        public bool Init()
        {
            string strConn = "Data Source=" + m_strFile;
            try
            {
                m_conn = new SQLiteConnection(strConn);
                m_conn.Open();
            }
            catch (Exception e)
            {
                Tools.DlgShow(e.Message);
                return false;
            }
            return true;
        }

        public QueryRecord QueryWord(string word)
        {
            QueryRecord record = new QueryRecord();
            // An empty word skips the database and returns a record whose fields are all "".
            if (word == "")
            {
                return record;
            }

            SQLiteDataReader reader = null;
            try
            {
                string strSql = "select * from mw_haici_word where word=@word";
                SQLiteCommand cmd = new SQLiteCommand(strSql, m_conn);
                // The word is bound as a parameter, so it is matched as a literal value and not
                // parsed as SQL.
                cmd.Parameters.AddWithValue("@word", word ?? "");
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        record.m_Word = reader["word"].ToString();
                        record.m_Phonetic = reader["pron"].ToString();
                        record.m_Mean = reader["mean"].ToString();
                        record.m_Sentence = reader["sent"].ToString();
                        record.m_SentenceTrans = reader["senttrans"].ToString();
                        record.m_SoundUrl = reader["audio"].ToString();
                        // Only the first matching row is copied, and any further rows for the same
                        // word are ignored.
                        break;
                    }
                }

                reader.Close(); 
                cmd.Dispose();
            }
            catch (Exception e)
            {
                if (reader != null)
                    reader.Close();
                Tools.DlgShow(e.Message);
                // A record partly filled before the error, such as when a later column is missing,
                // is still returned.
                return record;
            }
            return record;
        }

        /// <summary>
        /// Runs the given SQL text as is and reads only the first row, one name/value pair per
        /// column, each a one-row array: [0, 0] the name, [0, 1] the value. Empty input returns a
        /// one-element array whose entry is null.
        /// </summary>
        public string[][,] QuerySql(string strSql)
        {
            string[][,] sqlRes = new string[1][,];
            System.Collections.ArrayList records = new System.Collections.ArrayList();
            if (strSql == "")
            {
                return sqlRes;
            }

            try
            {
                SQLiteCommand cmd = new SQLiteCommand(strSql, m_conn);
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    for(int i=0; i<reader.FieldCount; i++)
                    {
                        string[,] strRec = new string[1, 2];
                        strRec[0, 0] = reader.GetName(i);
                        strRec[0, 1] = reader[i].ToString();
                        records.Add(strRec);
                    }
                    // Stops after the first row, so later rows never reach the result.
                    break;
                }

                reader.Close();
                cmd.Dispose();
                // A query with no rows gives a zero-length array here, unlike the one-element
                // array holding null that empty text or an earlier error returns.
                sqlRes = new string[records.Count][,];
                records.CopyTo(sqlRes);
            }
            catch (Exception e)
            {
                Tools.DlgShow(e.Message);
                return sqlRes;
            }
            return sqlRes;
        }
    }
}
