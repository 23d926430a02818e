// Stand-in for ADODB, which no registry here serves: rows with tab-joined fields, each ended by "\r".
namespace ADODB
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    [Guid("B71B0171-0686-4626-AD0E-670BB945005F")]
    [ComImport]
    public interface Recordset21
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString();
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Recordset : Recordset21
    {
        readonly List<string> rows;

        public Recordset(IEnumerable<string> rows) => this.rows = rows.ToList();

        public string GetString() => string.Concat(rows.Select(row => row + "\r"));
    }
}
