using System;
using System.Collections.Generic;

namespace TranslationKIT
{
    /// <summary>
    /// This class is used to store strings in a two-dimensional table.
    /// </summary>
    public class ClassTableData
    {
        /// <summary>
        /// List of strings (number of lines)
        /// </summary>
        List<List<string>> m_sllData;
        /// <summary>
        /// Number of columns
        /// </summary>
        int m_iColumns;
        /// <summary>
        /// Number of rows
        /// </summary>
        int m_iRows;

        /// <summary>
        /// Constructor (no table initialization)
        /// </summary>
        public ClassTableData()
        {
            // Leaves the table with no row list, so GetData returns "" and SetData, DeleteRow,
            // InsertRow and CopyTo return false until SetRanges builds it.
            Clear();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iColumns">number of columns</param>
        /// <param name="iRows">number of rows</param>
        public ClassTableData(int iColumns, int iRows)
        {
            Clear();
            SetRanges(iColumns, iRows);
        }


        /// <summary>
        /// Clear table
        /// </summary>
        public void Clear()
        {
            m_sllData = null;
            m_iColumns = 0;
            m_iRows = 0;
        }

        /// <summary>
        /// Get the value of table cell, if the range is not exist then value "" will be returned.
        /// </summary>
        /// <param name="iColumn">Column</param>
        /// <param name="iRow">Row</param>
        /// <returns>data</returns>
        public string GetData(int iColumn, int iRow)
        {
            if (!IsInsideRanges(iColumn, iRow))
                return "";

            // Rows are indexed first, so storage is row by row even though the parameter order is
            // column, row.
            return m_sllData[iRow][iColumn];
        }
        /// <summary>
        /// Set the value of the table cell, if the range is not exist then value will not be set and false is returned. 
        /// </summary>
        /// <param name="iColumn">Column</param>
        /// <param name="iRow">Row</param>
        /// <param name="sValue">data</param>
        /// <returns>Returns true if value was set.</returns>
        public bool SetData(int iColumn, int iRow, string sValue)
        {
            if (!IsInsideRanges(iColumn, iRow))
                return false;

            m_sllData[iRow][iColumn] = sValue;
            return true;
        }

        /// <summary>
        /// Resize the existing data table.
        /// </summary>
        /// <param name="iColumns">new number of columns</param>
        /// <param name="iRows">new number of rows</param>
        public void SetRanges(int iColumns, int iRows)
        {
            List<string> slRow;

            // The first call builds the whole table at the requested size and records it, so the
            // grow and shrink steps below find nothing to change.
            if (m_sllData == null)
            {
                m_sllData = new List<List<string>>();

                for (int i = 0; i < iRows; i++)
                {
                    slRow = CreateEmptyRow(iColumns);
                    m_sllData.Add(slRow);
                }
                m_iColumns = iColumns;
                m_iRows = iRows;
            }

            // Rows are resized before columns, so new rows are made at the old width and then
            // widened together with the existing rows in the column step.
            if (iRows > m_iRows)
            {
                for (int i = m_iRows; i < iRows; i++)
                {
                    slRow = CreateEmptyRow(m_iColumns);
                    m_sllData.Add(slRow);
                }
                m_iRows = iRows;
            }
            if (iRows < m_iRows)
            {
                // Removes from the last row backwards so each index stays valid, and the Count
                // check skips indices beyond the rows actually held.
                for (int i = (m_iRows - 1); i >= iRows; i--)
                {
                    if (m_sllData.Count > i)
                        m_sllData.RemoveAt(i);
                }
                m_iRows = iRows;
            }

            if (iColumns > m_iColumns)
            {
                for (int j = 0; j < m_iRows; j++)
                {
                    for (int i = m_iColumns; i < iColumns; i++)
                    {
                        m_sllData[j].Add("");
                    }
                }
                m_iColumns = iColumns;
            }
            if (iColumns < m_iColumns)
            {
                for (int j = 0; j < m_iRows; j++)
                {
                    // Trims each row from its end backwards, and the Count check skips rows that
                    // are already shorter than the index.
                    for (int i = (m_iColumns - 1); i >= iColumns; i--)
                    {
                        if (m_sllData[j].Count > i)
                            m_sllData[j].RemoveAt(i);
                    }
                }
                m_iColumns = iColumns;
            }
        }

        /// <summary>
        /// Delete a row.
        /// </summary>
        /// <param name="iRow">Row</param>
        /// <returns>Returns true if the row could be deleted.</returns>
        public bool DeleteRow(int iRow)
        {
            if (m_sllData == null)
                return false;

            // Valid indices run from 0 to Count - 1, and the row counter is taken from the list
            // afterwards rather than decremented.
            if (iRow < m_sllData.Count && iRow >= 0)
            {
                m_sllData.RemoveAt(iRow);
                m_iRows = m_sllData.Count;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Insert a row (empty) at the specified position.
        /// </summary>
        /// <param name="iRow">Row</param>
        /// <returns>Returns true if the row could be inserted.</returns>
        public bool InsertRow(int iRow)
        {
            if (m_sllData == null)
                return false;

            // Only inserts before an existing row, so iRow equal to Count returns false. In a
            // 3-row table, 0 to 2 are accepted and 3 is rejected, and an empty table accepts no
            // insert.
            if (iRow < m_sllData.Count && iRow >= 0)
            {
                // The new row gets the current column count so all rows keep the same width.
                List<string> slRow = CreateEmptyRow(m_iColumns);
                m_sllData.Insert(iRow, slRow);
                m_iRows = m_sllData.Count;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copy the entire data table to another instance of this class.
        /// </summary>
        /// <param name="tDestination">Destination to which are the values copied.</param>
        /// <returns>Returns true if all elements are copied</returns>
        public bool CopyTo(ClassTableData tDestination)
        {
            if (m_sllData == null)
                return false;
            // Any previous destination contents are replaced, and each row is copied into a new
            // list so later edits to one table do not reach the other.
            tDestination.m_sllData = new List<List<string>>(m_sllData.Count);
            foreach (var rowList in m_sllData)
            {
                tDestination.m_sllData.Add(new List<string>(rowList));
            }
            tDestination.m_iColumns = m_iColumns;
            tDestination.m_iRows = m_iRows;
            return true;
        }

        /// <summary>
        /// Add the entire data table to another instance of this class at the end of the other data table.
        /// </summary>
        /// <param name="tDestination">Destination to which are the values added ad the end.</param>
        /// <returns>Returns true if all entries are added</returns>
        public bool AppendTo(ClassTableData tDestination)
        {
            // Both tables must already be built, and source rows are copied rather than shared.
            if (m_sllData == null || tDestination.m_sllData == null)
                return false;
            foreach (var rowList in m_sllData)
            {
                tDestination.m_sllData.Add(new List<string>(rowList));
            }
            tDestination.m_iColumns = m_iColumns;
            tDestination.m_iRows += m_iRows;
            return true;
        }


        /// <summary>
        /// Check whether the row and column parameters specify a cell that lies within the current ranges of columns and rows.
        /// </summary>
        /// <param name="iColumn">Column</param>
        /// <param name="iRow">Row</param>
        /// <returns>true if both parameters specify a cell that lies within the current ranges of columns and rows</returns>
        private bool IsInsideRanges(int iColumn, int iRow)
        {
            // Bounds come from the stored lists rather than the counters, so a cell counts as
            // inside only when it actually exists.
            if (m_sllData == null || iRow >= m_sllData.Count || iRow < 0)
                return false;
            if (iColumn >= m_sllData[iRow].Count || iColumn < 0)
                return false;
            return true;
        }

        /// <summary>
        /// Create a row with empty elements.
        /// </summary>
        /// <param name="iColumns">Number of columns</param>
        /// <returns>The new row.</returns>
        private List<string> CreateEmptyRow(int iColumns)
        {
            List<string> slRow = new List<string>(iColumns);
            for (int i = 0; i < iColumns; i++)
            {
                slRow.Add("");
            }
            return slRow;
        }
    }

}
