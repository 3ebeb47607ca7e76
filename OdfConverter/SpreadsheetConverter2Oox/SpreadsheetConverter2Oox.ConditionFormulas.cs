/*
 * Turns the condition text held in one attribute of the context node into formula elements in the
 * main output namespace. The attribute is tested for a chain of markers in a fixed order, and the
 * first match decides how the operand is cut out of the text. Operands that need translating are
 * passed to ConvertConditionOperand along with a one-item sequence that wraps the table-name node.
 * Zero, non-numeric and range-bound operands are instead written as text or left out. Each call
 * writes one formula element, or two for a "between" condition.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Oox {
	/// <summary>
	/// context is the node whose attribute holds the condition text, and tableName is only wrapped
	/// and handed on. The attribute is looked up through runtime.GetAtomizedName(204) and (6). When
	/// it is missing, every read gives "", no marker matches, and the last branch writes one empty
	/// formula element.
	/// </summary>
	private static void WriteConditionFormulas(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator tableName) {
		// Every attribute read below has its own navigator, synced to context first, because
		// MoveToAttribute moves the navigator it is called on. A failed move leaves the navigator
		// where it was, and the read falls back to "".
		XPathNavigator refErrorNav = null, trueFormulaNav = null;
		XPathNavigator lessEqualNav = null, lessEqualQuoteNav = null, lessEqualBracketNav = null, lessEqualNumberNav = null, lessEqualValueNav = null;
		// These sequences exist only to carry tableName into ConvertConditionOperand;
		// CreateOrReuse puts the single node into a new or recycled sequence.
		XmlQueryNodeSequence lessEqualTable = null;
		XPathNavigator lessEqualApostropheNav = null, lessEqualReferenceNav = null, lessEqualLiteralNav = null;
		XmlQueryNodeSequence lessEqualReferenceTable = null;
		XPathNavigator lessNav = null, lessQuoteNav = null, lessBracketNav = null, lessNumberNav = null, lessValueNav = null;
		XmlQueryNodeSequence lessTable = null;
		XPathNavigator lessApostropheNav = null, lessReferenceNav = null;
		XmlQueryNodeSequence lessReferenceTable = null;
		XPathNavigator lessLiteralNav = null;
		XPathNavigator greaterEqualNav = null, greaterEqualQuoteNav = null, greaterEqualBracketNav = null, greaterEqualNumberNav = null, greaterEqualValueNav = null;
		XmlQueryNodeSequence greaterEqualTable = null;
		XPathNavigator greaterEqualApostropheNav = null, greaterEqualReferenceNav = null;
		XmlQueryNodeSequence greaterEqualReferenceTable = null;
		XPathNavigator greaterEqualLiteralNav = null;
		XPathNavigator greaterNav = null, greaterQuoteNav = null, greaterBracketNav = null, greaterNumberNav = null, greaterValueNav = null;
		XmlQueryNodeSequence greaterTable = null;
		XPathNavigator greaterApostropheNav = null, greaterReferenceNav = null;
		XmlQueryNodeSequence greaterReferenceTable = null;
		XPathNavigator greaterQuoteNav2 = null, greaterBracketNav2 = null, greaterNumberNav2 = null, greaterValueNav2 = null;
		XmlQueryNodeSequence greaterTable2 = null;
		XPathNavigator greaterNumberCheckNav = null, greaterLiteralNav = null;
		XPathNavigator notEqualNav = null, notEqualQuoteNav = null, notEqualBracketNav = null, notEqualNumberNav = null, notEqualContainsQuoteNav = null, notEqualValueNav = null;
		XmlQueryNodeSequence notEqualTable = null;
		XPathNavigator equalNav = null, equalQuoteNav = null, equalBracketNav = null, equalNumberNav = null, equalValueNav = null;
		XmlQueryNodeSequence equalTable = null;
		XPathNavigator equalDollarNav = null, equalDollarReferenceNav = null;
		XmlQueryNodeSequence equalDollarTable = null;
		XPathNavigator equalApostropheNav = null, equalReferenceNav = null;
		XmlQueryNodeSequence equalReferenceTable = null;
		XPathNavigator equalLengthNav = null, equalLiteralNav = null;
		XPathNavigator betweenNav = null, betweenDateNav = null, betweenDateStartNav = null, betweenDateEndNav = null;
		XPathNavigator betweenQuoteNav = null, betweenBracketNav = null, betweenNumberNav = null, betweenStartValueNav = null;
		XmlQueryNodeSequence betweenStartTable = null;
		XPathNavigator betweenStartLiteralNav = null;
		XPathNavigator betweenQuoteNav2 = null, betweenBracketNav2 = null, betweenNumberNav2 = null, betweenEndValueNav = null;
		XmlQueryNodeSequence betweenEndTable = null;
		XPathNavigator betweenEndLiteralNav = null;
		// All elements and text go straight into the runtime's output writer, so every
		// WriteStartElement below is matched by exactly one WriteEndElement on the same branch.
		XmlQueryOutput output = runtime.Output;
		// A text fragment whose value is one apostrophe. Its Value is used as the cut point when
		// testing whether an operand opens with "['".
		XPathNavigator apostrophe = runtime.TextRtfConstruction("\'", "file:///d:/Jallaza/SF-4734/source/Spreadsheet/Converter/resources/odf2oox/conditional.xsl");
		refErrorNav = SyncToNavigator(refErrorNav, context);
		// This test comes first: text that holds the doubled ".$#REF!$#REF!" error gives an empty
		// formula element, and no operator is looked at, even if the text also holds one.
		if (XsltFunctions.Contains(!refErrorNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : refErrorNav.Value, ".$#REF!$#REF!")) {
			output.WriteStartElement("", "formula", MainNamespace);
			output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
			output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
			output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
			output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
			output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
			output.WriteNamespaceDeclarationUnchecked("oox", "urn:oox");
			output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
			output.WriteEndElement();
		}
		else {
			trueFormulaNav = SyncToNavigator(trueFormulaNav, context);
			// Text marked "is-true-formula" likewise gives an empty formula element with no
			// content.
			if (XsltFunctions.Contains(!trueFormulaNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : trueFormulaNav.Value, "is-true-formula")) {
				output.WriteStartElement("", "formula", MainNamespace);
				output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
				output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
				output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
				output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
				output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
				output.WriteNamespaceDeclarationUnchecked("oox", "urn:oox");
				output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
				output.WriteEndElement();
			}
			else {
				lessEqualNav = SyncToNavigator(lessEqualNav, context);
				// From here on, order matters: "<=" is tested before "<", ">=" before ">", and
				// "!=" before "=", because each shorter operator is a substring of the longer one.
				// SubstringAfter cuts at the first occurrence, so for "cell-content()<=5" the
				// operand is "5".
				if (XsltFunctions.Contains(!lessEqualNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualNav.Value, "<=")) {
					output.WriteStartElement("", "formula", MainNamespace);
					output.WriteNamespaceDeclaration("pzip", ZipNamespace);
					output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
					output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
					output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
					output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
					output.WriteNamespaceDeclaration("oox", "urn:oox");
					output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
					// Starts false, so an operand that is exactly a double quote or exactly "["
					// keeps it false; only the numeric test below can set it.
					bool lessEqualIsZero = false;
					lessEqualQuoteNav = SyncToNavigator(lessEqualQuoteNav, context);
					// The same operand, the text after the first "<=", is cut again for each test
					// rather than stored once.
					if (!string.Equals(XsltFunctions.SubstringAfter(!lessEqualQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualQuoteNav.Value, "<="), "\"")) {
						lessEqualBracketNav = SyncToNavigator(lessEqualBracketNav, context);
						if (!string.Equals(XsltFunctions.SubstringAfter(!lessEqualBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualBracketNav.Value, "<="), "[")) {
							lessEqualNumberNav = SyncToNavigator(lessEqualNumberNav, context);
							double lessEqualNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!lessEqualNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualNumberNav.Value, "<="));
							// NaN fails both comparisons, so the flag is true for zero and for any
							// text that is not a number: "0.00" and "abc" both set it, while "-3"
							// and "7" do not.
							lessEqualIsZero = !(lessEqualNumber < 0) && !(lessEqualNumber > 0);
						}
					}
					// Nonzero numbers, and an operand that is exactly a quote or "[", are passed to the
					// translator. Zero and non-numeric operands take the reference-or-literal path, as with "<".
					if (!lessEqualIsZero) {
						lessEqualValueNav = SyncToNavigator(lessEqualValueNav, context);
						// The whole operand is handed on unchanged, quotes and brackets included;
						// for "<=15" that is "15".
						string lessEqualValue = XsltFunctions.SubstringAfter(!lessEqualValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualValueNav.Value, "<=");
						lessEqualTable = XmlQueryNodeSequence.CreateOrReuse(lessEqualTable, tableName);
						ConvertConditionOperand(runtime, context, lessEqualValue, "", lessEqualTable);
					}
					else {
						lessEqualApostropheNav = SyncToNavigator(lessEqualApostropheNav, context);
						// SubstringBefore gives the text before the first apostrophe, or "" when
						// there is none, so this matches only an operand that starts with "['",
						// such as "['Sheet 2'.A1]".
						if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!lessEqualApostropheNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualApostropheNav.Value, "<="), apostrophe.Value), "[")) {
							lessEqualReferenceNav = SyncToNavigator(lessEqualReferenceNav, context);
							string lessEqualReference = XsltFunctions.SubstringAfter(!lessEqualReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualReferenceNav.Value, "<=");
							lessEqualReferenceTable = XmlQueryNodeSequence.CreateOrReuse(lessEqualReferenceTable, tableName);
							ConvertConditionOperand(runtime, context, lessEqualReference, "", lessEqualReferenceTable);
						}
						else {
							// Text is written only on this path, after the declarations are
							// complete.
							output.StartElementContentUnchecked();
							lessEqualLiteralNav = SyncToNavigator(lessEqualLiteralNav, context);
							// The operand goes through a number conversion and back to its XPath
							// string form, so "<=0.00" writes "0".
							output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!lessEqualLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessEqualLiteralNav.Value, "<="))));
						}
					}
					// Closes the formula element on every sub-path, including the ones that
					// delegate to ConvertConditionOperand.
					output.WriteEndElement();
				}
				else {
					lessNav = SyncToNavigator(lessNav, context);
					// Reached only when "<=" is absent. A text that holds both "<" and ">" is
					// still treated as "<" here, because the less-than tests come first.
					if (XsltFunctions.Contains(!lessNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessNav.Value, "<")) {
						output.WriteStartElement("", "formula", MainNamespace);
						output.WriteNamespaceDeclaration("pzip", ZipNamespace);
						output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
						output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
						output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
						output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
						output.WriteNamespaceDeclaration("oox", "urn:oox");
						output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
						// Mirrors the "<=" branch, with "<" as the cut point for every operand
						// read.
						bool lessIsZero = false;
						lessQuoteNav = SyncToNavigator(lessQuoteNav, context);
						if (!string.Equals(XsltFunctions.SubstringAfter(!lessQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessQuoteNav.Value, "<"), "\"")) {
							lessBracketNav = SyncToNavigator(lessBracketNav, context);
							if (!string.Equals(XsltFunctions.SubstringAfter(!lessBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessBracketNav.Value, "<"), "[")) {
								lessNumberNav = SyncToNavigator(lessNumberNav, context);
								double lessNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!lessNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessNumberNav.Value, "<"));
								lessIsZero = !(lessNumber < 0) && !(lessNumber > 0);
							}
						}
						// For "<12" the operand "12" is nonzero and goes to the translator; for
						// "<0" the flag is set and the code below decides.
						if (!lessIsZero) {
							lessValueNav = SyncToNavigator(lessValueNav, context);
							string lessValue = XsltFunctions.SubstringAfter(!lessValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessValueNav.Value, "<");
							lessTable = XmlQueryNodeSequence.CreateOrReuse(lessTable, tableName);
							ConvertConditionOperand(runtime, context, lessValue, "", lessTable);
						}
						else {
							lessApostropheNav = SyncToNavigator(lessApostropheNav, context);
							// For "<0" the operand "0" has no apostrophe, fails this test, and is
							// written back as the text "0".
							if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!lessApostropheNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessApostropheNav.Value, "<"), apostrophe.Value), "[")) {
								lessReferenceNav = SyncToNavigator(lessReferenceNav, context);
								string lessReference = XsltFunctions.SubstringAfter(!lessReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessReferenceNav.Value, "<");
								lessReferenceTable = XmlQueryNodeSequence.CreateOrReuse(lessReferenceTable, tableName);
								ConvertConditionOperand(runtime, context, lessReference, "", lessReferenceTable);
							}
							else {
								// As in the "<=" branch, only the literal path opens the element
								// for text here.
								output.StartElementContentUnchecked();
								lessLiteralNav = SyncToNavigator(lessLiteralNav, context);
								output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!lessLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : lessLiteralNav.Value, "<"))));
							}
						}
						output.WriteEndElement();
					}
					else {
						greaterEqualNav = SyncToNavigator(greaterEqualNav, context);
						// Tested before ">" so that the operand is cut after both characters;
						// cutting after ">" alone would leave "=5" for ">=5".
						if (XsltFunctions.Contains(!greaterEqualNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualNav.Value, ">=")) {
							output.WriteStartElement("", "formula", MainNamespace);
							output.WriteNamespaceDeclaration("pzip", ZipNamespace);
							output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
							output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
							output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
							output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
							output.WriteNamespaceDeclaration("oox", "urn:oox");
							output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
							bool greaterEqualIsZero = false;
							greaterEqualQuoteNav = SyncToNavigator(greaterEqualQuoteNav, context);
							if (!string.Equals(XsltFunctions.SubstringAfter(!greaterEqualQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualQuoteNav.Value, ">="), "\"")) {
								greaterEqualBracketNav = SyncToNavigator(greaterEqualBracketNav, context);
								if (!string.Equals(XsltFunctions.SubstringAfter(!greaterEqualBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualBracketNav.Value, ">="), "[")) {
									greaterEqualNumberNav = SyncToNavigator(greaterEqualNumberNav, context);
									double greaterEqualNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterEqualNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualNumberNav.Value, ">="));
									greaterEqualIsZero = !(greaterEqualNumber < 0) && !(greaterEqualNumber > 0);
								}
							}
							if (!greaterEqualIsZero) {
								greaterEqualValueNav = SyncToNavigator(greaterEqualValueNav, context);
								string greaterEqualValue = XsltFunctions.SubstringAfter(!greaterEqualValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualValueNav.Value, ">=");
								// The table-name sequence is rebuilt for each call site, so each
								// ConvertConditionOperand call gets its own sequence object.
								greaterEqualTable = XmlQueryNodeSequence.CreateOrReuse(greaterEqualTable, tableName);
								ConvertConditionOperand(runtime, context, greaterEqualValue, "", greaterEqualTable);
							}
							else {
								greaterEqualApostropheNav = SyncToNavigator(greaterEqualApostropheNav, context);
								// Same "['" test as the other comparisons: a quoted sheet
								// reference is translated, anything else falls to the literal
								// write.
								if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!greaterEqualApostropheNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualApostropheNav.Value, ">="), apostrophe.Value), "[")) {
									greaterEqualReferenceNav = SyncToNavigator(greaterEqualReferenceNav, context);
									string greaterEqualReference = XsltFunctions.SubstringAfter(!greaterEqualReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualReferenceNav.Value, ">=");
									greaterEqualReferenceTable = XmlQueryNodeSequence.CreateOrReuse(greaterEqualReferenceTable, tableName);
									ConvertConditionOperand(runtime, context, greaterEqualReference, "", greaterEqualReferenceTable);
								}
								else {
									// Zero or non-numeric operands without a "['" prefix are
									// written through a number conversion, so ">=0.0" writes "0".
									output.StartElementContentUnchecked();
									greaterEqualLiteralNav = SyncToNavigator(greaterEqualLiteralNav, context);
									output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterEqualLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterEqualLiteralNav.Value, ">="))));
								}
							}
							output.WriteEndElement();
						}
						else {
							greaterNav = SyncToNavigator(greaterNav, context);
							// The ">" branch differs from the other comparisons for an operand
							// that is zero or non-numeric and not a "['" reference: its text is
							// written only when it is a number.
							if (XsltFunctions.Contains(!greaterNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterNav.Value, ">")) {
								output.WriteStartElement("", "formula", MainNamespace);
								output.WriteNamespaceDeclaration("pzip", ZipNamespace);
								output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
								output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
								output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
								output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
								output.WriteNamespaceDeclaration("oox", "urn:oox");
								output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
								bool greaterIsZero = false;
								greaterQuoteNav = SyncToNavigator(greaterQuoteNav, context);
								if (!string.Equals(XsltFunctions.SubstringAfter(!greaterQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterQuoteNav.Value, ">"), "\"")) {
									greaterBracketNav = SyncToNavigator(greaterBracketNav, context);
									if (!string.Equals(XsltFunctions.SubstringAfter(!greaterBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterBracketNav.Value, ">"), "[")) {
										greaterNumberNav = SyncToNavigator(greaterNumberNav, context);
										double greaterNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterNumberNav.Value, ">"));
										greaterIsZero = !(greaterNumber < 0) && !(greaterNumber > 0);
									}
								}
								if (!greaterIsZero) {
									greaterValueNav = SyncToNavigator(greaterValueNav, context);
									string greaterValue = XsltFunctions.SubstringAfter(!greaterValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterValueNav.Value, ">");
									greaterTable = XmlQueryNodeSequence.CreateOrReuse(greaterTable, tableName);
									ConvertConditionOperand(runtime, context, greaterValue, "", greaterTable);
								}
								else {
									// A "['" reference after ">" is translated, just as in the
									// other comparison branches.
									greaterApostropheNav = SyncToNavigator(greaterApostropheNav, context);
									if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!greaterApostropheNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterApostropheNav.Value, ">"), apostrophe.Value), "[")) {
										greaterReferenceNav = SyncToNavigator(greaterReferenceNav, context);
										string greaterReference = XsltFunctions.SubstringAfter(!greaterReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterReferenceNav.Value, ">");
										greaterReferenceTable = XmlQueryNodeSequence.CreateOrReuse(greaterReferenceTable, tableName);
										ConvertConditionOperand(runtime, context, greaterReference, "", greaterReferenceTable);
									}
									else {
										bool greaterIsZero2 = false;
										greaterQuoteNav2 = SyncToNavigator(greaterQuoteNav2, context);
										if (!string.Equals(XsltFunctions.SubstringAfter(!greaterQuoteNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterQuoteNav2.Value, ">"), "\"")) {
											greaterBracketNav2 = SyncToNavigator(greaterBracketNav2, context);
											if (!string.Equals(XsltFunctions.SubstringAfter(!greaterBracketNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterBracketNav2.Value, ">"), "[")) {
												greaterNumberNav2 = SyncToNavigator(greaterNumberNav2, context);
												double greaterNumber2 = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterNumberNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterNumberNav2.Value, ">"));
												greaterIsZero2 = !(greaterNumber2 < 0) && !(greaterNumber2 > 0);
											}
										}
										if (!greaterIsZero2) {
											greaterValueNav2 = SyncToNavigator(greaterValueNav2, context);
											string greaterValue2 = XsltFunctions.SubstringAfter(!greaterValueNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterValueNav2.Value, ">");
											greaterTable2 = XmlQueryNodeSequence.CreateOrReuse(greaterTable2, tableName);
											ConvertConditionOperand(runtime, context, greaterValue2, "", greaterTable2);
										}
										else {
											greaterNumberCheckNav = SyncToNavigator(greaterNumberCheckNav, context);
											// Text is written only when the operand converts to a
											// number: ">0" writes "0", while ">abc" gives NaN and
											// leaves the formula element empty.
											if (!double.IsNaN(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterNumberCheckNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterNumberCheckNav.Value, ">")))) {
												output.StartElementContentUnchecked();
												greaterLiteralNav = SyncToNavigator(greaterLiteralNav, context);
												// The number is converted twice, once for the test
												// above and once here for the written string form.
												output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!greaterLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : greaterLiteralNav.Value, ">"))));
											}
										}
									}
								}
								// Every ">" sub-path ends here, whether or not any content was
								// written.
								output.WriteEndElement();
							}
							else {
								notEqualNav = SyncToNavigator(notEqualNav, context);
								// Only "!=" is handled here; "<" and ">" forms never reach this
								// test.
								if (XsltFunctions.Contains(!notEqualNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualNav.Value, "!=")) {
									output.WriteStartElement("", "formula", MainNamespace);
									output.WriteNamespaceDeclaration("pzip", ZipNamespace);
									output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
									output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
									output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
									output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
									output.WriteNamespaceDeclaration("oox", "urn:oox");
									output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
									// notEqualSkip decides whether anything goes inside the
									// element. It starts false, so an operand that is exactly a
									// quote or exactly "[" is always translated.
									bool notEqualSkip = false;
									notEqualQuoteNav = SyncToNavigator(notEqualQuoteNav, context);
									if (!string.Equals(XsltFunctions.SubstringAfter(!notEqualQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualQuoteNav.Value, "!="), "\"")) {
										notEqualBracketNav = SyncToNavigator(notEqualBracketNav, context);
										if (!string.Equals(XsltFunctions.SubstringAfter(!notEqualBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualBracketNav.Value, "!="), "[")) {
											notEqualNumberNav = SyncToNavigator(notEqualNumberNav, context);
											double notEqualNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!notEqualNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualNumberNav.Value, "!="));
											// Zero and NaN both pass this test, for the same
											// reason as in the comparison branches.
											if (!(notEqualNumber < 0) && !(notEqualNumber > 0)) {
												notEqualContainsQuoteNav = SyncToNavigator(notEqualContainsQuoteNav, context);
												// For zero or non-numeric operands, one that holds a
												// double quote anywhere, such as a quoted word, is
												// still translated, while "0" or an unquoted word
												// sets the skip flag.
												notEqualSkip = !XsltFunctions.Contains(XsltFunctions.SubstringAfter(!notEqualContainsQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualContainsQuoteNav.Value, "!="), "\"");
											}
										}
									}
									// Nonzero numbers also reach the translator, since the skip
									// flag is only ever set inside the zero-or-NaN test.
									if (!notEqualSkip) {
										notEqualValueNav = SyncToNavigator(notEqualValueNav, context);
										string notEqualValue = XsltFunctions.SubstringAfter(!notEqualValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : notEqualValueNav.Value, "!=");
										notEqualTable = XmlQueryNodeSequence.CreateOrReuse(notEqualTable, tableName);
										ConvertConditionOperand(runtime, context, notEqualValue, "", notEqualTable);
									}
									// When the flag is set, the element closes with no content:
									// this branch has no path that writes a literal.
									output.WriteEndElement();
								}
								else {
									equalNav = SyncToNavigator(equalNav, context);
									// Reached only after every earlier operator test failed, so
									// the text holds no "<", ">" or "!="; the operand is
									// everything after the first "=".
									if (XsltFunctions.Contains(!equalNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalNav.Value, "=")) {
										output.WriteStartElement("", "formula", MainNamespace);
										output.WriteNamespaceDeclaration("pzip", ZipNamespace);
										output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
										output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
										output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
										output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
										output.WriteNamespaceDeclaration("oox", "urn:oox");
										output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
										bool equalIsZero = false;
										equalQuoteNav = SyncToNavigator(equalQuoteNav, context);
										if (!string.Equals(XsltFunctions.SubstringAfter(!equalQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalQuoteNav.Value, "="), "\"")) {
											equalBracketNav = SyncToNavigator(equalBracketNav, context);
											if (!string.Equals(XsltFunctions.SubstringAfter(!equalBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalBracketNav.Value, "="), "[")) {
												equalNumberNav = SyncToNavigator(equalNumberNav, context);
												double equalNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!equalNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalNumberNav.Value, "="));
												equalIsZero = !(equalNumber < 0) && !(equalNumber > 0);
											}
										}
										if (!equalIsZero) {
											equalValueNav = SyncToNavigator(equalValueNav, context);
											string equalValue = XsltFunctions.SubstringAfter(!equalValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalValueNav.Value, "=");
											equalTable = XmlQueryNodeSequence.CreateOrReuse(equalTable, tableName);
											ConvertConditionOperand(runtime, context, equalValue, "", equalTable);
										}
										else {
											equalDollarNav = SyncToNavigator(equalDollarNav, context);
											// Before the apostrophe test, an operand starting with
											// "[$" is also sent to the translator. SubstringBefore
											// on "$" gives "" when there is no dollar sign, and
											// that does not match.
											if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!equalDollarNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalDollarNav.Value, "="), "$"), "[")) {
												equalDollarReferenceNav = SyncToNavigator(equalDollarReferenceNav, context);
												string equalDollarReference = XsltFunctions.SubstringAfter(!equalDollarReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalDollarReferenceNav.Value, "=");
												equalDollarTable = XmlQueryNodeSequence.CreateOrReuse(equalDollarTable, tableName);
												ConvertConditionOperand(runtime, context, equalDollarReference, "", equalDollarTable);
											}
											else {
												equalApostropheNav = SyncToNavigator(equalApostropheNav, context);
												// The apostrophe test matches operands starting with
												// "['", the same as in the comparison branches.
												if (string.Equals(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!equalApostropheNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalApostropheNav.Value, "="), apostrophe.Value), "[")) {
													equalReferenceNav = SyncToNavigator(equalReferenceNav, context);
													string equalReference = XsltFunctions.SubstringAfter(!equalReferenceNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalReferenceNav.Value, "=");
													equalReferenceTable = XmlQueryNodeSequence.CreateOrReuse(equalReferenceTable, tableName);
													ConvertConditionOperand(runtime, context, equalReference, "", equalReferenceTable);
												}
												else {
													equalLengthNav = SyncToNavigator(equalLengthNav, context);
													// An empty operand, as when the text ends with "=",
													// leaves the element empty; this is the only branch
													// that checks for one.
													if (XsltFunctions.SubstringAfter(!equalLengthNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalLengthNav.Value, "=").Length != 0) {
														output.StartElementContentUnchecked();
														equalLiteralNav = SyncToNavigator(equalLiteralNav, context);
														// A non-empty operand is written in its
														// number-converted form, so "=0.0" gives "0".
														output.WriteStringUnchecked(XsltConvert.ToString(XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!equalLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : equalLiteralNav.Value, "="))));
													}
												}
											}
										}
										output.WriteEndElement();
									}
									else {
										betweenNav = SyncToNavigator(betweenNav, context);
										// Checked only after all comparison operators, so a text
										// holding "between" together with "<", ">" or "=" is
										// handled by those branches instead.
										if (XsltFunctions.Contains(!betweenNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenNav.Value, "between")) {
											betweenDateNav = SyncToNavigator(betweenDateNav, context);
											// A "DATE" text is split into two formula elements by
											// plain text cuts, without ConvertConditionOperand.
											// This relies on the DATE arguments being separated by
											// ";", so that the first "," is the one between the
											// two bounds.
											if (XsltFunctions.Contains(!betweenDateNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenDateNav.Value, "DATE")) {
												output.WriteStartElement("", "formula", MainNamespace);
												output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
												output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
												output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
												output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
												output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
												output.WriteNamespaceDeclarationUnchecked("oox", "urn:oox");
												output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
												// Content is opened at once, since both date
												// elements always get text.
												output.StartElementContentUnchecked();
												betweenDateStartNav = SyncToNavigator(betweenDateStartNav, context);
												// For "...between(DATE(y;m;d),DATE(Y;M;D))" this
												// takes the text after the first "(" and before the
												// first ",", giving "DATE(y;m;d)". Translate then
												// turns every ";" into "," to give "DATE(y,m,d)".
												output.WriteStringUnchecked(XsltFunctions.Translate(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenDateStartNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenDateStartNav.Value, "("), ","), ";", ","));
												output.WriteEndElement();
												// The second element is opened only after the first
												// is closed, so the two bounds become sibling
												// formula elements.
												output.WriteStartElement("", "formula", MainNamespace);
												output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
												output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
												output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
												output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
												output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
												output.WriteNamespaceDeclarationUnchecked("oox", "urn:oox");
												output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
												output.StartElementContentUnchecked();
												betweenDateEndNav = SyncToNavigator(betweenDateEndNav, context);
												// The second bound is cut after the first "," and
												// before the first ")", which drops the DATE call's
												// own closing parenthesis. "DATE(Y;M;D))" becomes
												// "DATE(Y;M;D", is translated to "DATE(Y,M,D", and
												// gets ")" added back.
												output.WriteStringUnchecked(string.Concat(XsltFunctions.Translate(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenDateEndNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenDateEndNav.Value, ","), ")"), ";", ","), ")"));
												output.WriteEndElement();
											}
											else {
												// Non-date ranges write the lower bound into the
												// first element and the upper bound into the second,
												// each with its own translate-or-write decision.
												output.WriteStartElement("", "formula", MainNamespace);
												output.WriteNamespaceDeclaration("pzip", ZipNamespace);
												output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
												output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
												output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
												output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
												output.WriteNamespaceDeclaration("oox", "urn:oox");
												output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
												// Starts false, so a text with exactly a quote or
												// "[" after "between" sends the bound to the
												// translator.
												bool betweenIsZero = false;
												betweenQuoteNav = SyncToNavigator(betweenQuoteNav, context);
												// The flag is computed on everything after
												// "between", not on a single bound. For
												// "cell-content-is-between(1,10)" that text is
												// "(1,10)", which gives NaN, so the flag is set and
												// the bound is written as it stands.
												if (!string.Equals(XsltFunctions.SubstringAfter(!betweenQuoteNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenQuoteNav.Value, "between"), "\"")) {
													betweenBracketNav = SyncToNavigator(betweenBracketNav, context);
													if (!string.Equals(XsltFunctions.SubstringAfter(!betweenBracketNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenBracketNav.Value, "between"), "[")) {
														betweenNumberNav = SyncToNavigator(betweenNumberNav, context);
														double betweenNumber = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!betweenNumberNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenNumberNav.Value, "between"));
														betweenIsZero = !(betweenNumber < 0) && !(betweenNumber > 0);
													}
												}
												if (!betweenIsZero) {
													betweenStartValueNav = SyncToNavigator(betweenStartValueNav, context);
													// The lower bound is the text between the first "("
													// and the first ","; in the example above it is "1".
													string betweenStartValue = XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenStartValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenStartValueNav.Value, "("), ",");
													betweenStartTable = XmlQueryNodeSequence.CreateOrReuse(betweenStartTable, tableName);
													ConvertConditionOperand(runtime, context, betweenStartValue, "", betweenStartTable);
												}
												else {
													// Here the bound is written as raw text with no
													// number conversion, unlike in the comparison
													// branches.
													output.StartElementContentUnchecked();
													betweenStartLiteralNav = SyncToNavigator(betweenStartLiteralNav, context);
													// Because no conversion is applied, a bound such as
													// "1.50" stays "1.50" and is not turned into "1.5".
													output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenStartLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenStartLiteralNav.Value, "("), ","));
												}
												// The lower-bound element closes before the
												// upper-bound element opens.
												output.WriteEndElement();
												// The second element carries the same seven
												// namespace declarations as the first.
												output.WriteStartElement("", "formula", MainNamespace);
												output.WriteNamespaceDeclaration("pzip", ZipNamespace);
												output.WriteNamespaceDeclaration("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
												output.WriteNamespaceDeclaration("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
												output.WriteNamespaceDeclaration("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
												output.WriteNamespaceDeclaration("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
												output.WriteNamespaceDeclaration("oox", "urn:oox");
												output.WriteNamespaceDeclaration("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
												// The upper bound repeats the test on the whole text
												// after "between", so both bounds always take the
												// same kind of path.
												bool betweenIsZero2 = false;
												betweenQuoteNav2 = SyncToNavigator(betweenQuoteNav2, context);
												if (!string.Equals(XsltFunctions.SubstringAfter(!betweenQuoteNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenQuoteNav2.Value, "between"), "\"")) {
													betweenBracketNav2 = SyncToNavigator(betweenBracketNav2, context);
													if (!string.Equals(XsltFunctions.SubstringAfter(!betweenBracketNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenBracketNav2.Value, "between"), "[")) {
														betweenNumberNav2 = SyncToNavigator(betweenNumberNav2, context);
														double betweenNumber2 = XsltConvert.ToDouble(XsltFunctions.SubstringAfter(!betweenNumberNav2.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenNumberNav2.Value, "between"));
														betweenIsZero2 = !(betweenNumber2 < 0) && !(betweenNumber2 > 0);
													}
												}
												if (!betweenIsZero2) {
													betweenEndValueNav = SyncToNavigator(betweenEndValueNav, context);
													// The upper bound runs from the first "," to the
													// first ")", giving "10" for the example above; a
													// lower bound that holds a "," would shift this cut.
													string betweenEndValue = XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenEndValueNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenEndValueNav.Value, ","), ")");
													betweenEndTable = XmlQueryNodeSequence.CreateOrReuse(betweenEndTable, tableName);
													ConvertConditionOperand(runtime, context, betweenEndValue, "", betweenEndTable);
												}
												else {
													// The upper bound is written raw, in the same way as
													// the lower bound.
													output.StartElementContentUnchecked();
													betweenEndLiteralNav = SyncToNavigator(betweenEndLiteralNav, context);
													output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(!betweenEndLiteralNav.MoveToAttribute(runtime.GetAtomizedName(204), runtime.GetAtomizedName(6)) ? "" : betweenEndLiteralNav.Value, ","), ")"));
												}
												// After this, a non-date range has produced exactly
												// two formula elements.
												output.WriteEndElement();
											}
										}
										else {
											// Any text that matches none of the markers still
											// gives one empty formula element, so every call
											// writes at least one.
											output.WriteStartElement("", "formula", MainNamespace);
											output.WriteNamespaceDeclarationUnchecked("pzip", ZipNamespace);
											output.WriteNamespaceDeclarationUnchecked("config", "urn:oasis:names:tc:opendocument:xmlns:config:1.0");
											output.WriteNamespaceDeclarationUnchecked("text", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
											output.WriteNamespaceDeclarationUnchecked("style", "urn:oasis:names:tc:opendocument:xmlns:style:1.0");
											output.WriteNamespaceDeclarationUnchecked("fo", "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0");
											output.WriteNamespaceDeclarationUnchecked("oox", "urn:oox");
											output.WriteNamespaceDeclarationUnchecked("office", "urn:oasis:names:tc:opendocument:xmlns:office:1.0");
											output.WriteEndElement();
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
