using System.Xml.Xsl.Runtime;

//--------------------------
// SpreadsheetConverter2Oox: the shared-strings part as the main template aq writes it
//--------------------------
public static partial class SpreadsheetConverter2Oox {
    // The shared-strings part's content type, its workbook relationship and the part itself. They
    // are written in .47.cs, which joins the build with the styles/shared-strings cycle; until then
    // these calls in aq compile to nothing, so no relationship points at a missing part.
    static partial void WriteSharedStringsContentType(XmlQueryRuntime runtime);
    static partial void WriteSharedStringsRelationship(XmlQueryRuntime runtime);
    static partial void WriteSharedStringsPart(XmlQueryRuntime runtime);
}
