using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the column modes of the sheet (cell.xsl)
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    /// <summary>
    /// The column template of the column modes (ApplyTemplatesFormula, vg, vi): the worksheet's
    /// column definitions come with the columns walk, so a column writes nothing here.
    /// </summary>
    private static void pn(XmlQueryRuntime runtime, XPathNavigator contextNode, string position, double size, IList<XPathItem> table) {
    }

    private static void pe(XmlQueryRuntime runtime, XPathNavigator contextNode) {
    }
}
