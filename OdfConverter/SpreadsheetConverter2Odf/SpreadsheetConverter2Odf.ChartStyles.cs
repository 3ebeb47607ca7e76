/*
 * Turns chart XML, read through XPath navigators and the query runtime's atomized names, into
 * chart and style attributes and text written to runtime.Output. WriteAxisProperties reads the
 * children of an axis element and emits attributes for labels, scale, tick marks, origin and
 * intervals. It hands each nested text-properties node to WriteTextOrientation, which adds
 * rotation and direction attributes to the same open element. WriteDefaultSeriesColor and
 * WriteChartVertical write text instead, so the caller must already have an attribute or element
 * open to hold it. No method keeps state between calls: each builds its own iterators and
 * navigators from the context it is handed, and every name lookup goes through
 * runtime.GetAtomizedName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class SpreadsheetConverter2Odf {
    /// <summary>
    /// Reads the rotation attribute (atomized names 0x7e, 0x12) and the direction attribute (0x7f,
    /// 0x12) directly off the context node, and writes style:rotation-angle and style:direction
    /// from them. An absent attribute writes nothing, so a node with neither attribute adds no
    /// output. Both results are attributes, so the call must happen while the output element still
    /// accepts attributes.
    /// </summary>
    private static void WriteTextOrientation(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        // Each lookup first syncs its own navigator to context. A successful MoveToAttribute
        // leaves the navigator on the attribute, and the next test has to start from the element
        // again.
        System.Xml.XPath.XPathNavigator rotationCheck = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator zeroCheck = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator negativeCheck = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator positiveValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator negativeValue = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator verticalCheck = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator verticalValue = default(System.Xml.XPath.XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        rotationCheck = SyncToNavigator(rotationCheck, context);
        // The attribute is opened before the angle is computed. Every branch below assigns angle,
        // so exactly one value is written between the start and the end of the attribute.
        if (rotationCheck.MoveToAttribute(runtime.GetAtomizedName(0x7e), runtime.GetAtomizedName(0x12))) {
            output.WriteStartAttribute("style", "rotation-angle", StyleNamespace);
            zeroCheck = SyncToNavigator(zeroCheck, context);
            string angle;
            // A value equal to zero, such as "0", "-0" or "0.0", is written as the plain string
            // "0". Without this test a positive zero would reach the arithmetic below and come out
            // as 360.
            if (((zeroCheck.MoveToAttribute(runtime.GetAtomizedName(0x7e), runtime.GetAtomizedName(0x12)) && (XsltConvert.ToDouble(zeroCheck.Value) == 0d)))) {
                angle = "0";
            } else {
                negativeCheck = SyncToNavigator(negativeCheck, context);
                // A negative value becomes a positive angle: the text up to and including the
                // first "-" is cut away and the rest is divided by 60000. For example, "-5400000"
                // gives 5400000 / 60000 = 90.
                if (((negativeCheck.MoveToAttribute(runtime.GetAtomizedName(0x7e), runtime.GetAtomizedName(0x12)) && (XsltConvert.ToDouble(negativeCheck.Value) < 0d)))) {
                    negativeValue = SyncToNavigator(negativeValue, context);
                    angle = XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.SubstringAfter((!negativeValue.MoveToAttribute(runtime.GetAtomizedName(0x7e), runtime.GetAtomizedName(0x12)) ? "" : negativeValue.Value), "-")) / 60000d));
                } else {
                    // A positive value is subtracted from a full circle instead, so 5400000 gives
                    // 360 - 90 = 270. A non-numeric or empty value fails both tests above because
                    // NaN compares false, lands here and is written as "NaN".
                    double fullCircle = 360d;
                    positiveValue = SyncToNavigator(positiveValue, context);
                    angle = XsltConvert.ToString((fullCircle - (XsltConvert.ToDouble((!positiveValue.MoveToAttribute(runtime.GetAtomizedName(0x7e), runtime.GetAtomizedName(0x12)) ? "" : positiveValue.Value)) / 60000d)));
                }
            }
            output.WriteStringUnchecked(angle);
            output.WriteEndAttribute();
        }
        verticalCheck = SyncToNavigator(verticalCheck, context);
        // The direction attribute must exist and be non-empty. An empty value writes nothing, even
        // though it differs from "horz".
        if (((verticalCheck.MoveToAttribute(runtime.GetAtomizedName(0x7f), runtime.GetAtomizedName(0x12)) && !String.Equals(verticalCheck.Value, "")))) {
            verticalValue = SyncToNavigator(verticalValue, context);
            // Any value other than "horz", for example "vert", is written as "ttb". "horz" itself
            // writes no direction attribute.
            if (((verticalValue.MoveToAttribute(runtime.GetAtomizedName(0x7f), runtime.GetAtomizedName(0x12)) && !String.Equals(verticalValue.Value, "horz")))) {
                output.WriteStartAttribute("style", "direction", StyleNamespace);
                output.WriteStringUnchecked("ttb");
                output.WriteEndAttribute();
            }
        }
    }
    
    
    /// <summary>
    /// Writes the axis attributes for the element in context: label visibility, text rotation and
    /// direction, log scale, maximum, minimum, tick marks, origin and intervals. crossAxisIds holds the
    /// ID values that sibling axes are compared against to find the origin. Only attributes are
    /// written, so the call must come before any child content of the current output element.
    /// </summary>
    private static void WriteAxisProperties(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, IList<XPathItem> crossAxisIds) {
        // ElementContentIterator is a struct, so each Create call reinitializes it in place. An
        // iterator created inside an outer loop therefore restarts for every outer node. Separate
        // iterators are used per test because each test walks the children of context from the
        // start.
        ElementContentIterator labelIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator labelNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator textPropertiesIterator = default(ElementContentIterator);
        ElementContentIterator bodyPropertiesIterator = default(ElementContentIterator);
        ElementContentIterator logScalingIterator = default(ElementContentIterator);
        ElementContentIterator logBaseIterator = default(ElementContentIterator);
        ElementContentIterator maxScalingIterator = default(ElementContentIterator);
        ElementContentIterator maxCheckIterator = default(ElementContentIterator);
        ElementContentIterator maxValueScalingIterator = default(ElementContentIterator);
        ElementContentIterator maxValueIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator maxNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator minScalingIterator = default(ElementContentIterator);
        ElementContentIterator minCheckIterator = default(ElementContentIterator);
        ElementContentIterator minValueScalingIterator = default(ElementContentIterator);
        ElementContentIterator minValueIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator minNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorTickIterator = default(ElementContentIterator);
        ElementContentIterator majorCrossIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator majorCrossNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorInIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator majorInNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorOutIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator majorOutNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorNoneIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator majorNoneNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator minorTickIterator = default(ElementContentIterator);
        ElementContentIterator minorCrossIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator minorCrossNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator minorInIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator minorInNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator minorOutIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator minorOutNavigator = default(System.Xml.XPath.XPathNavigator);
        System.Xml.XPath.XPathNavigator parentNavigator = default(System.Xml.XPath.XPathNavigator);
        ContentIterator siblingIterator = default(ContentIterator);
        XmlQueryNodeSequence axisIds = default(XmlQueryNodeSequence);
        ElementContentIterator axisIdIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator axisIdNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator crossesCheckIterator = default(ElementContentIterator);
        ElementContentIterator crossesValueIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator crossesNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorUnitIterator = default(ElementContentIterator);
        ElementContentIterator minorUnitCheckIterator = default(ElementContentIterator);
        ElementContentIterator divisorScalingIterator = default(ElementContentIterator);
        ElementContentIterator divisorMaxCheckIterator = default(ElementContentIterator);
        ElementContentIterator divisorValueScalingIterator = default(ElementContentIterator);
        ElementContentIterator divisorMaxValueIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator divisorMaxNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator divisorMinorIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator divisorMinorNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator majorValueIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator majorValueNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator minorUnitIterator = default(ElementContentIterator);
        ElementContentIterator ratioMajorIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator ratioMajorNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator ratioMinorIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator ratioMinorNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator divisorMajorIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator divisorMajorNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator divisorMinorUnitIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator divisorMinorUnitNavigator = default(System.Xml.XPath.XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        
        // The label is hidden only when some c:tickLblPos child has the value "none". Any other
        // value, or no such child, writes no display-label attribute.
        bool labelHidden = false;
        labelIterator.Create(context, runtime.GetAtomizedName(0x80), runtime.GetAtomizedName(5));
        while (!labelHidden && labelIterator.MoveNext()) {
            labelNavigator = SyncToNavigator(labelNavigator, labelIterator.Current);
            // The loop stops at the first match. A child without the attribute looked up by
            // atomized names 6 and 0x12 counts as no match; every value test in this method reads
            // that same attribute.
            labelHidden = labelNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(labelNavigator.Value, "none");
        }
        if (labelHidden) {
            output.WriteStartAttribute("chart", "display-label", ChartNamespace);
            output.WriteStringUnchecked("false");
            output.WriteEndAttribute();
        }
        
        // Each c:txPr/a:bodyPr is passed to WriteTextOrientation. Its rotation and direction attributes
        // therefore land on the same output element as the axis attributes written here.
        textPropertiesIterator.Create(context, runtime.GetAtomizedName(100), runtime.GetAtomizedName(5));
        while (textPropertiesIterator.MoveNext()) {
            // The nested node is looked up under namespace entry 0x36, unlike the entry 5 used for
            // every other child in this method. Both levels must match their own name and
            // namespace before WriteTextOrientation is called.
            bodyPropertiesIterator.Create(textPropertiesIterator.Current, runtime.GetAtomizedName(0x67), runtime.GetAtomizedName(0x36));
            while (bodyPropertiesIterator.MoveNext()) {
                WriteTextOrientation(runtime, bodyPropertiesIterator.Current);
            }
        }
        
        // Only the presence of a nested child (atomized name 130) under some 0x81 child is tested;
        // its content is never read. Finding one writes chart:logarithmic "true".
        bool hasLogBase = false;
        logScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
        while (!hasLogBase && logScalingIterator.MoveNext()) {
            logBaseIterator.Create(logScalingIterator.Current, runtime.GetAtomizedName(130), runtime.GetAtomizedName(5));
            hasLogBase = logBaseIterator.MoveNext();
        }
        if (hasLogBase) {
            output.WriteStartAttribute("chart", "logarithmic", ChartNamespace);
            output.WriteStringUnchecked("true");
            output.WriteEndAttribute();
        }
        
        // The maximum is found in two passes. The first only checks that a nested 0x83 element
        // exists; the second takes the attribute of the first such element that has one. If the
        // element exists but no copy carries the attribute, chart:maximum is still written, with
        // an empty value.
        bool hasMaximum = false;
        maxScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
        while (!hasMaximum && maxScalingIterator.MoveNext()) {
            maxCheckIterator.Create(maxScalingIterator.Current, runtime.GetAtomizedName(0x83), runtime.GetAtomizedName(5));
            hasMaximum = maxCheckIterator.MoveNext();
        }
        if (hasMaximum) {
            output.WriteStartAttribute("chart", "maximum", ChartNamespace);
            string maximum = "";
            bool maximumFound = false;
            maxValueScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
            while (!maximumFound && maxValueScalingIterator.MoveNext()) {
                maxValueIterator.Create(maxValueScalingIterator.Current, runtime.GetAtomizedName(0x83), runtime.GetAtomizedName(5));
                while (!maximumFound && maxValueIterator.MoveNext()) {
                    maxNavigator = SyncToNavigator(maxNavigator, maxValueIterator.Current);
                    if (maxNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                        maximum = maxNavigator.Value;
                        maximumFound = true;
                    }
                }
            }
            // The value is written as text exactly as read, with no numeric conversion, so "1e3"
            // stays "1e3".
            output.WriteStringUnchecked(maximum);
            output.WriteEndAttribute();
        }
        
        // This uses the same two-pass search as the maximum, over nested 0x84 elements. A nested
        // element whose attribute is "-10" writes chart:minimum "-10" verbatim, with no numeric
        // check.
        bool hasMinimum = false;
        minScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
        while (!hasMinimum && minScalingIterator.MoveNext()) {
            minCheckIterator.Create(minScalingIterator.Current, runtime.GetAtomizedName(0x84), runtime.GetAtomizedName(5));
            hasMinimum = minCheckIterator.MoveNext();
        }
        if (hasMinimum) {
            output.WriteStartAttribute("chart", "minimum", ChartNamespace);
            string minimum = "";
            bool minimumFound = false;
            minValueScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
            while (!minimumFound && minValueScalingIterator.MoveNext()) {
                minValueIterator.Create(minValueScalingIterator.Current, runtime.GetAtomizedName(0x84), runtime.GetAtomizedName(5));
                while (!minimumFound && minValueIterator.MoveNext()) {
                    minNavigator = SyncToNavigator(minNavigator, minValueIterator.Current);
                    if (minNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                        minimum = minNavigator.Value;
                        minimumFound = true;
                    }
                }
            }
            output.WriteStringUnchecked(minimum);
            output.WriteEndAttribute();
        }
        
        // One major tick value maps to two attributes: "cross" sets inner and outer true, "in"
        // sets inner only, "out" sets outer only, and "none" sets both false. Each value gets its
        // own full scan, and the scans run in that order. If two 0x85 children say "in" and
        // "cross", "cross" wins whatever their order. A child with any other value, or without the
        // attribute, writes nothing.
        majorTickIterator.Create(context, runtime.GetAtomizedName(0x85), runtime.GetAtomizedName(5));
        if (majorTickIterator.MoveNext()) {
            bool majorCross = false;
            majorCrossIterator.Create(context, runtime.GetAtomizedName(0x85), runtime.GetAtomizedName(5));
            while (!majorCross && majorCrossIterator.MoveNext()) {
                majorCrossNavigator = SyncToNavigator(majorCrossNavigator, majorCrossIterator.Current);
                majorCross = majorCrossNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(majorCrossNavigator.Value, "cross");
            }
            if (majorCross) {
                output.WriteStartAttribute("chart", "tick-marks-major-inner", ChartNamespace);
                output.WriteStringUnchecked("true");
                output.WriteEndAttribute();
                output.WriteStartAttribute("chart", "tick-marks-major-outer", ChartNamespace);
                output.WriteStringUnchecked("true");
                output.WriteEndAttribute();
            } else {
                bool majorIn = false;
                majorInIterator.Create(context, runtime.GetAtomizedName(0x85), runtime.GetAtomizedName(5));
                while (!majorIn && majorInIterator.MoveNext()) {
                    majorInNavigator = SyncToNavigator(majorInNavigator, majorInIterator.Current);
                    majorIn = majorInNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(majorInNavigator.Value, "in");
                }
                if (majorIn) {
                    output.WriteStartAttribute("chart", "tick-marks-major-inner", ChartNamespace);
                    output.WriteStringUnchecked("true");
                    output.WriteEndAttribute();
                    output.WriteStartAttribute("chart", "tick-marks-major-outer", ChartNamespace);
                    output.WriteStringUnchecked("false");
                    output.WriteEndAttribute();
                } else {
                    bool majorOut = false;
                    majorOutIterator.Create(context, runtime.GetAtomizedName(0x85), runtime.GetAtomizedName(5));
                    while (!majorOut && majorOutIterator.MoveNext()) {
                        majorOutNavigator = SyncToNavigator(majorOutNavigator, majorOutIterator.Current);
                        majorOut = majorOutNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(majorOutNavigator.Value, "out");
                    }
                    if (majorOut) {
                        output.WriteStartAttribute("chart", "tick-marks-major-inner", ChartNamespace);
                        output.WriteStringUnchecked("false");
                        output.WriteEndAttribute();
                        output.WriteStartAttribute("chart", "tick-marks-major-outer", ChartNamespace);
                        output.WriteStringUnchecked("true");
                        output.WriteEndAttribute();
                    } else {
                        bool majorNone = false;
                        majorNoneIterator.Create(context, runtime.GetAtomizedName(0x85), runtime.GetAtomizedName(5));
                        while (!majorNone && majorNoneIterator.MoveNext()) {
                            majorNoneNavigator = SyncToNavigator(majorNoneNavigator, majorNoneIterator.Current);
                            majorNone = majorNoneNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(majorNoneNavigator.Value, "none");
                        }
                        if (majorNone) {
                            output.WriteStartAttribute("chart", "tick-marks-major-inner", ChartNamespace);
                            output.WriteStringUnchecked("false");
                            output.WriteEndAttribute();
                            output.WriteStartAttribute("chart", "tick-marks-major-outer", ChartNamespace);
                            output.WriteStringUnchecked("false");
                            output.WriteEndAttribute();
                        }
                    }
                }
            }
        }
        
        // Minor tick marks follow the major pattern over 0x86 children, but with no "none" case. A
        // value of "none", or any unknown value, writes no minor tick attributes at all, whereas
        // the major block writes both as false.
        minorTickIterator.Create(context, runtime.GetAtomizedName(0x86), runtime.GetAtomizedName(5));
        if (minorTickIterator.MoveNext()) {
            bool minorCross = false;
            minorCrossIterator.Create(context, runtime.GetAtomizedName(0x86), runtime.GetAtomizedName(5));
            while (!minorCross && minorCrossIterator.MoveNext()) {
                minorCrossNavigator = SyncToNavigator(minorCrossNavigator, minorCrossIterator.Current);
                minorCross = minorCrossNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(minorCrossNavigator.Value, "cross");
            }
            if (minorCross) {
                output.WriteStartAttribute("chart", "tick-marks-minor-inner", ChartNamespace);
                output.WriteStringUnchecked("true");
                output.WriteEndAttribute();
                output.WriteStartAttribute("chart", "tick-marks-minor-outer", ChartNamespace);
                output.WriteStringUnchecked("true");
                output.WriteEndAttribute();
            } else {
                bool minorIn = false;
                minorInIterator.Create(context, runtime.GetAtomizedName(0x86), runtime.GetAtomizedName(5));
                while (!minorIn && minorInIterator.MoveNext()) {
                    minorInNavigator = SyncToNavigator(minorInNavigator, minorInIterator.Current);
                    minorIn = minorInNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(minorInNavigator.Value, "in");
                }
                if (minorIn) {
                    output.WriteStartAttribute("chart", "tick-marks-minor-inner", ChartNamespace);
                    output.WriteStringUnchecked("true");
                    output.WriteEndAttribute();
                    output.WriteStartAttribute("chart", "tick-marks-minor-outer", ChartNamespace);
                    output.WriteStringUnchecked("false");
                    output.WriteEndAttribute();
                } else {
                    bool minorOut = false;
                    minorOutIterator.Create(context, runtime.GetAtomizedName(0x86), runtime.GetAtomizedName(5));
                    while (!minorOut && minorOutIterator.MoveNext()) {
                        minorOutNavigator = SyncToNavigator(minorOutNavigator, minorOutIterator.Current);
                        minorOut = minorOutNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(minorOutNavigator.Value, "out");
                    }
                    if (minorOut) {
                        output.WriteStartAttribute("chart", "tick-marks-minor-inner", ChartNamespace);
                        output.WriteStringUnchecked("false");
                        output.WriteEndAttribute();
                        output.WriteStartAttribute("chart", "tick-marks-minor-outer", ChartNamespace);
                        output.WriteStringUnchecked("true");
                        output.WriteEndAttribute();
                    }
                }
            }
        }
        
        // The origin is taken from a sibling of context: the parent's children are scanned, and
        // any whose qualified name contains "Ax" is checked. context is itself one of those
        // children, so it is tested like any other. Nothing is written when context has no parent.
        parentNavigator = SyncToNavigator(parentNavigator, context);
        if (parentNavigator.MoveToParent()) {
            // ContentIterator yields every child content node of the parent, text and comments
            // included. Their names do not contain "Ax", so they are passed over.
            siblingIterator.Create(parentNavigator);
            while (siblingIterator.MoveNext()) {
                // The match is an ordinal substring test on prefix:localname. Any name containing
                // "Ax" in any position qualifies, while "AX" does not.
                if (XsltFunctions.Contains((siblingIterator.Current.Prefix.Length != 0 ? String.Concat(siblingIterator.Current.Prefix, ":", siblingIterator.Current.LocalName) : siblingIterator.Current.LocalName), "Ax")) {
                    XsltLibrary library = runtime.XsltFunctions;
                    double equalityOperator = 0d;
                    // CreateOrReuse empties the sequence, so it holds only the IDs of the current
                    // sibling. AddClone stores copies, so later moves of axisIdNavigator do not
                    // change the collected items.
                    axisIds = XmlQueryNodeSequence.CreateOrReuse(axisIds);
                    axisIdIterator.Create(siblingIterator.Current, runtime.GetAtomizedName(0x40), runtime.GetAtomizedName(5));
                    while (axisIdIterator.MoveNext()) {
                        axisIdNavigator = SyncToNavigator(axisIdNavigator, axisIdIterator.Current);
                        if (axisIdNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                            axisIds.AddClone(axisIdNavigator);
                        }
                    }
                    // This is XPath general equality: it is true when any ID collected from this
                    // sibling equals any item of crossAxisIds. A sibling with no IDs never matches.
                    if (library.EqualityOperator(equalityOperator, axisIds, crossAxisIds)) {
                        // A matching sibling without a 0x87 child writes no origin. Each matching
                        // sibling is handled on its own.
                        crossesCheckIterator.Create(siblingIterator.Current, runtime.GetAtomizedName(0x87), runtime.GetAtomizedName(5));
                        if (crossesCheckIterator.MoveNext()) {
                            output.WriteStartAttribute("chart", "origin", ChartNamespace);
                            string origin = "";
                            crossesValueIterator.Create(siblingIterator.Current, runtime.GetAtomizedName(0x87), runtime.GetAtomizedName(5));
                            // The first 0x87 child carrying the attribute supplies the value,
                            // which is written unchanged. If none carries it, the origin is
                            // written empty.
                            while (crossesValueIterator.MoveNext()) {
                                crossesNavigator = SyncToNavigator(crossesNavigator, crossesValueIterator.Current);
                                if (crossesNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                                    origin = crossesNavigator.Value;
                                    break;
                                }
                            }
                            output.WriteStringUnchecked(origin);
                            output.WriteEndAttribute();
                        }
                    }
                }
            }
        }
        
        // When a major unit (0x88) is present, chart:interval-major gets its first attribute
        // value, and a minor divisor is derived from the ratio of major to minor unit. Without a
        // major unit, the else branch below derives the divisor from the axis maximum instead.
        majorUnitIterator.Create(context, runtime.GetAtomizedName(0x88), runtime.GetAtomizedName(5));
        if (majorUnitIterator.MoveNext()) {
            output.WriteStartAttribute("chart", "interval-major", ChartNamespace);
            string majorUnit = "";
            majorValueIterator.Create(context, runtime.GetAtomizedName(0x88), runtime.GetAtomizedName(5));
            while (majorValueIterator.MoveNext()) {
                majorValueNavigator = SyncToNavigator(majorValueNavigator, majorValueIterator.Current);
                if (majorValueNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                    majorUnit = majorValueNavigator.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(majorUnit);
            output.WriteEndAttribute();
            // The divisor is only considered when a minor unit (0x89) child exists. Otherwise only
            // interval-major is written.
            minorUnitIterator.Create(context, runtime.GetAtomizedName(0x89), runtime.GetAtomizedName(5));
            if (minorUnitIterator.MoveNext()) {
                string ratioMajor = "";
                ratioMajorIterator.Create(context, runtime.GetAtomizedName(0x88), runtime.GetAtomizedName(5));
                while (ratioMajorIterator.MoveNext()) {
                    ratioMajorNavigator = SyncToNavigator(ratioMajorNavigator, ratioMajorIterator.Current);
                    if (ratioMajorNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                        ratioMajor = ratioMajorNavigator.Value;
                        break;
                    }
                }
                // A missing attribute leaves the string empty, which converts to NaN, as does
                // non-numeric text.
                double ratioMajorValue = XsltConvert.ToDouble(ratioMajor);
                string ratioMinor = "";
                ratioMinorIterator.Create(context, runtime.GetAtomizedName(0x89), runtime.GetAtomizedName(5));
                while (ratioMinorIterator.MoveNext()) {
                    ratioMinorNavigator = SyncToNavigator(ratioMinorNavigator, ratioMinorIterator.Current);
                    if (ratioMinorNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                        ratioMinor = ratioMinorNavigator.Value;
                        break;
                    }
                }
                // The quotient is turned into a string and wrapped in a text node, and the divisor
                // attribute is skipped only when that text is "NaN". Major 10 and minor 2 give
                // "5", which is written. An empty minor value or 0 / 0 gives NaN, so nothing is
                // written. A minor of 0 with a nonzero major gives "Infinity", which is not "NaN"
                // and is written.
                if (!String.Equals(runtime.TextRtfConstruction(XsltConvert.ToString((ratioMajorValue / XsltConvert.ToDouble(ratioMinor))), ChartXslUri).Value, "NaN")) {
                    output.WriteStartAttribute("chart", "interval-minor-divisor", ChartNamespace);
                    string divisorMajor = "";
                    // The same two values are read again from the same children, so the written
                    // quotient equals the one just tested.
                    divisorMajorIterator.Create(context, runtime.GetAtomizedName(0x88), runtime.GetAtomizedName(5));
                    while (divisorMajorIterator.MoveNext()) {
                        divisorMajorNavigator = SyncToNavigator(divisorMajorNavigator, divisorMajorIterator.Current);
                        if (divisorMajorNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                            divisorMajor = divisorMajorNavigator.Value;
                            break;
                        }
                    }
                    double divisorMajorValue = XsltConvert.ToDouble(divisorMajor);
                    string divisorMinorUnit = "";
                    divisorMinorUnitIterator.Create(context, runtime.GetAtomizedName(0x89), runtime.GetAtomizedName(5));
                    while (divisorMinorUnitIterator.MoveNext()) {
                        divisorMinorUnitNavigator = SyncToNavigator(divisorMinorUnitNavigator, divisorMinorUnitIterator.Current);
                        if (divisorMinorUnitNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                            divisorMinorUnit = divisorMinorUnitNavigator.Value;
                            break;
                        }
                    }
                    // The quotient is written as its string form, so 10 / 4 gives "2.5".
                    output.WriteStringUnchecked(XsltConvert.ToString((divisorMajorValue / XsltConvert.ToDouble(divisorMinorUnit))));
                    output.WriteEndAttribute();
                }
            }
        } else {
            // Without a major unit, a minor unit alone yields a divisor only when some 0x81 child
            // has a nested 0x83 maximum. A minor unit with no maximum writes nothing.
            minorUnitCheckIterator.Create(context, runtime.GetAtomizedName(0x89), runtime.GetAtomizedName(5));
            if (minorUnitCheckIterator.MoveNext()) {
                bool hasScalingMaximum = false;
                divisorScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
                while (!hasScalingMaximum && divisorScalingIterator.MoveNext()) {
                    divisorMaxCheckIterator.Create(divisorScalingIterator.Current, runtime.GetAtomizedName(0x83), runtime.GetAtomizedName(5));
                    hasScalingMaximum = divisorMaxCheckIterator.MoveNext();
                }
                if (hasScalingMaximum) {
                    output.WriteStartAttribute("chart", "interval-minor-divisor", ChartNamespace);
                    string divisorMaximum = "";
                    bool divisorMaximumFound = false;
                    divisorValueScalingIterator.Create(context, runtime.GetAtomizedName(0x81), runtime.GetAtomizedName(5));
                    while (!divisorMaximumFound && divisorValueScalingIterator.MoveNext()) {
                        divisorMaxValueIterator.Create(divisorValueScalingIterator.Current, runtime.GetAtomizedName(0x83), runtime.GetAtomizedName(5));
                        while (!divisorMaximumFound && divisorMaxValueIterator.MoveNext()) {
                            divisorMaxNavigator = SyncToNavigator(divisorMaxNavigator, divisorMaxValueIterator.Current);
                            if (divisorMaxNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                                divisorMaximum = divisorMaxNavigator.Value;
                                divisorMaximumFound = true;
                            }
                        }
                    }
                    // The divisor here is maximum divided by minor unit: a maximum of 100 and a
                    // minor unit of 20 give "5". This branch has no NaN test, so a missing or
                    // non-numeric value writes "NaN", and a zero minor unit with a nonzero maximum
                    // writes "Infinity".
                    double divisorMaximumValue = XsltConvert.ToDouble(divisorMaximum);
                    string divisorMinor = "";
                    divisorMinorIterator.Create(context, runtime.GetAtomizedName(0x89), runtime.GetAtomizedName(5));
                    while (divisorMinorIterator.MoveNext()) {
                        divisorMinorNavigator = SyncToNavigator(divisorMinorNavigator, divisorMinorIterator.Current);
                        if (divisorMinorNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12))) {
                            divisorMinor = divisorMinorNavigator.Value;
                            break;
                        }
                    }
                    output.WriteStringUnchecked(XsltConvert.ToString((divisorMaximumValue / XsltConvert.ToDouble(divisorMinor))));
                    output.WriteEndAttribute();
                }
            }
        }
    }
    
    /// <summary>
    /// Picks one of six default series colours by the series index (c:idx/@val) modulo 6. Both 0 and 6 give #345b89, 7
    /// gives #8b3533 and 11 gives #b56a2c.
    /// </summary>
    private static void WriteDefaultSeriesColor(XmlQueryRuntime runtime, IList<XPathItem> seriesIndex) {
        XmlQueryOutput output = runtime.Output;
        // XPath mod keeps the sign and the fraction of the dividend. So -1, 2.5 or a non-numeric
        // index give a remainder outside the whole numbers 0 to 5, and then nothing is written.
        System.Xml.XPath.XPathNavigator remainder = runtime.TextRtfConstruction(XsltConvert.ToString((XsltConvert.ToDouble(seriesIndex) % 6d)), ChartXslUri);
        // The remainder is read back from the text node and compared with each whole number in
        // turn. An index of 8 gives 8 % 6 = 2 and writes #6f873c. At most one test can be equal,
        // so exactly one colour or none is written.
        if (((XsltConvert.ToDouble(remainder.Value) == 0d))) {
            output.WriteString("#345b89");
        } else {
            if (((XsltConvert.ToDouble(remainder.Value) == 1d))) {
                output.WriteString("#8b3533");
            } else {
                if (((XsltConvert.ToDouble(remainder.Value) == 2d))) {
                    output.WriteString("#6f873c");
                } else {
                    if (((XsltConvert.ToDouble(remainder.Value) == 3d))) {
                        output.WriteString("#5a4474");
                    } else {
                        if (((XsltConvert.ToDouble(remainder.Value) == 4d))) {
                            output.WriteString("#2e7c90");
                        } else {
                            if (((XsltConvert.ToDouble(remainder.Value) == 5d))) {
                                output.WriteString("#b56a2c");
                            }
                        }
                    }
                }
            }
        }
    }
    
    
    /// <summary>
    /// Writes one "true" or "false" per c:chartSpace/c:chart/c:plotArea below the context, with no
    /// separator, so two plot areas yield "truefalse". It writes text rather than an attribute, so the
    /// caller must already have an attribute or element open to receive it.
    /// </summary>
    private static void WriteChartVertical(XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context) {
        // The iterators are declared up front so the ElementContentIterator structs can be
        // re-created in place for each parent node in the nested loops below.
        ElementContentIterator chartSpaceIterator = default(ElementContentIterator);
        ElementContentIterator chartIterator = default(ElementContentIterator);
        ElementContentIterator plotAreaIterator = default(ElementContentIterator);
        ElementContentIterator barChartIterator = default(ElementContentIterator);
        ElementContentIterator barDirectionIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator barDirectionNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator groupingBarChartIterator = default(ElementContentIterator);
        ElementContentIterator barGroupingIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator barGroupingNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator lineChartIterator = default(ElementContentIterator);
        ElementContentIterator lineGroupingIterator = default(ElementContentIterator);
        System.Xml.XPath.XPathNavigator lineGroupingNavigator = default(System.Xml.XPath.XPathNavigator);
        ElementContentIterator scatterChartIterator = default(ElementContentIterator);
        XmlQueryOutput output = runtime.Output;
        // The walk goes down three levels from context's own children, through the names at 0x3d,
        // 0x38 and 9. A context without that chain of children writes no output at all.
        chartSpaceIterator.Create(context, runtime.GetAtomizedName(0x3d), runtime.GetAtomizedName(5));
        while (chartSpaceIterator.MoveNext()) {
            chartIterator.Create(chartSpaceIterator.Current, runtime.GetAtomizedName(0x38), runtime.GetAtomizedName(5));
            while (chartIterator.MoveNext()) {
                plotAreaIterator.Create(chartIterator.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(5));
                while (plotAreaIterator.MoveNext()) {
                    // A plot area counts as bar only when some c:barChart has a c:barDir value of
                    // exactly "bar". Only then is a c:barChart grouping of "clustered" looked for.
                    bool isBar = false;
                    barChartIterator.Create(plotAreaIterator.Current, runtime.GetAtomizedName(0x3e), runtime.GetAtomizedName(5));
                    while (!isBar && barChartIterator.MoveNext()) {
                        barDirectionIterator.Create(barChartIterator.Current, runtime.GetAtomizedName(0x6b), runtime.GetAtomizedName(5));
                        while (!isBar && barDirectionIterator.MoveNext()) {
                            barDirectionNavigator = SyncToNavigator(barDirectionNavigator, barDirectionIterator.Current);
                            isBar = barDirectionNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(barDirectionNavigator.Value, "bar");
                        }
                    }
                    bool matches = false;
                    if (isBar) {
                        // The grouping may come from any bar-chart child of the plot area, not
                        // only the one whose direction matched. With two such children, one can
                        // supply "bar" and the other "clustered".
                        groupingBarChartIterator.Create(plotAreaIterator.Current, runtime.GetAtomizedName(0x3e), runtime.GetAtomizedName(5));
                        while (!matches && groupingBarChartIterator.MoveNext()) {
                            barGroupingIterator.Create(groupingBarChartIterator.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(5));
                            while (!matches && barGroupingIterator.MoveNext()) {
                                barGroupingNavigator = SyncToNavigator(barGroupingNavigator, barGroupingIterator.Current);
                                matches = barGroupingNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(barGroupingNavigator.Value, "clustered");
                            }
                        }
                    }
                    // This falls through to the c:lineChart "standard" test whenever the bar test failed,
                    // whether the direction was not "bar" or the grouping was not "clustered". A
                    // bar chart with another grouping can therefore still return true here.
                    if (!matches) {
                        lineChartIterator.Create(plotAreaIterator.Current, runtime.GetAtomizedName(0x5d), runtime.GetAtomizedName(5));
                        while (!matches && lineChartIterator.MoveNext()) {
                            lineGroupingIterator.Create(lineChartIterator.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(5));
                            while (!matches && lineGroupingIterator.MoveNext()) {
                                lineGroupingNavigator = SyncToNavigator(lineGroupingNavigator, lineGroupingIterator.Current);
                                matches = lineGroupingNavigator.MoveToAttribute(runtime.GetAtomizedName(6), runtime.GetAtomizedName(0x12)) && String.Equals(lineGroupingNavigator.Value, "standard");
                            }
                        }
                    }
                    // The last test is the mere presence of a c:scatterChart child, whatever it
                    // contains.
                    if (!matches) {
                        scatterChartIterator.Create(plotAreaIterator.Current, runtime.GetAtomizedName(0x61), runtime.GetAtomizedName(5));
                        matches = scatterChartIterator.MoveNext();
                    }
                    string result;
                    if (matches) {
                        result = "true";
                    } else {
                        result = "false";
                    }
                    // Each plot area gets its own result, written even when it is "false". The
                    // number of values written equals the number of plot areas visited.
                    output.WriteStringUnchecked(result);
                }
            }
        }
    }
}
