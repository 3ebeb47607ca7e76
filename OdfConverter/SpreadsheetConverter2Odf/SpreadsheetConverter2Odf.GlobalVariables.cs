public static partial class SpreadsheetConverter2Odf {
    /// <summary>
    /// Returns the version text "1.0.0" as a result tree fragment. It is built once per runtime,
    /// kept in global slot 1 and reused after that. Callers get a navigator over the fragment, not
    /// a plain string.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator VersionText(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // This guard stops the fragment being rebuilt on every reference. Every call after the
        // first returns the navigator already stored in slot 1.
        if ((runtime.IsGlobalComputed(1) == false)) {
            // The second argument is the base URI recorded for the fragment. It does not change
            // the text, which stays "1.0.0".
            runtime.SetGlobalValue(1, runtime.TextRtfConstruction(@"1.0.0", MainXslUri));
        }
        // Slot 1 must only ever hold a navigator. If any other type were stored here, this cast
        // would throw.
        return ((System.Xml.XPath.XPathNavigator)(runtime.GetGlobalValue(1)));
    }
    
    /// <summary>
    /// Registers the picture "#" once per runtime in global slot 2. The stored double identifies
    /// the registered formatter for later format-number calls; it is not a formatted number. With
    /// "#" a value is rounded to a whole number without grouping, so 3.7 gives "4" and 1234 gives
    /// "1234".
    /// </summary>
    private static double WholeNumberFormatSlot2(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Without this guard, every reference would register another formatter. With it,
        // registration happens once and later calls reuse the stored handle. Each method reads and
        // writes only its own literal slot number. A new method must take an unused number,
        // because a reused slot returns whatever value was stored there first, whatever picture
        // the new method names.
        if ((runtime.IsGlobalComputed(2) == false)) {
            // The arguments after the picture set the output for infinite and NaN input,
            // "Infinity" and "NaN" whatever the picture. The characters string assigns roles by
            // position: decimal separator '.', grouping ',', percent '%', per-mille '‰', zero
            // digit '0', digit '#', pattern separator ';' and minus '-'. Swapping two of its
            // characters swaps their roles, so the order must be kept. Every registration in this
            // class passes the same symbols and characters; only the picture differs.
            runtime.SetGlobalValue(2, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        // This cast must match the stored type. Slots 2 to 87 only ever receive the value returned
        // by RegisterDecimalFormatter.
        return ((double)(runtime.GetGlobalValue(2)));
    }
    
    /// <summary>
    /// WholeNumberFormatSlot3 through WholeNumberFormatSlot7 (slots 3 to 7) repeat the "#" picture of slot 2. Each slot still holds its own
    /// registration, and each slot number is a literal, so removing one of these methods does not
    /// move the others.
    /// </summary>
    private static double WholeNumberFormatSlot3(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // On a fresh runtime slot 3 is not yet computed, so the first call registers and every
        // later call goes straight to the read.
        if ((runtime.IsGlobalComputed(3) == false)) {
            // Same picture as slot 2, yet a second registration is made here rather than reusing
            // the handle stored in slot 2.
            runtime.SetGlobalValue(3, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        // The handle read back is the one stored on the first call in this runtime; another
        // runtime starts with its own globals and registers again.
        return ((double)(runtime.GetGlobalValue(3)));
    }
    
    /// <summary>
    /// Slot 4 keeps its own whole-number registration, made on first use: 12.2 gives "12" and 99.9
    /// rounds up to "100".
    /// </summary>
    private static double WholeNumberFormatSlot4(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(4) == false)) {
            runtime.SetGlobalValue(4, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(4)));
    }
    
    /// <summary>
    /// Slot 5, whole numbers: -3.2 gives "-3", the minus taken from the symbols string, and 41.3
    /// gives "41".
    /// </summary>
    private static double WholeNumberFormatSlot5(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(5) == false)) {
            runtime.SetGlobalValue(5, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(5)));
    }
    
    /// <summary>
    /// Slot 6, whole numbers: 2.4 gives "2" and 8.75 rounds to "9"; the picture has no point, so no
    /// decimals are shown.
    /// </summary>
    private static double WholeNumberFormatSlot6(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(6) == false)) {
            runtime.SetGlobalValue(6, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(6)));
    }
    
    /// <summary>
    /// Slot 7 is the last whole-number copy; 1500000 gives "1500000" with no grouping separator,
    /// since the picture has no ','.
    /// </summary>
    private static double WholeNumberFormatSlot7(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(7) == false)) {
            runtime.SetGlobalValue(7, runtime.XsltFunctions.RegisterDecimalFormatter(@"#", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(7)));
    }
    
    /// <summary>
    /// Registers "##.###cm" in slot 8. It gives up to three decimals, drops trailing zeros and
    /// appends the literal suffix "cm". For example, 2.54 gives "2.54cm", 1.5 gives "1.5cm" and 2
    /// gives "2cm". The two '#' before the point set no upper bound on the integer part, so 123.4
    /// gives "123.4cm". The picture has no ';' negative sub-pattern, so the minus '-' is prefixed
    /// and -1.25 gives "-1.25cm".
    /// </summary>
    private static double HorizontalCentimetreFormat(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 8 is filled on the first call in a runtime; after that the guard skips the
        // registration and the stored handle is read.
        if ((runtime.IsGlobalComputed(8) == false)) {
            // Worked: 10.16 gives "10.16cm" and 3.0001 gives "3cm", because the fourth decimal is
            // rounded away and the trailing zeros with it.
            runtime.SetGlobalValue(8, runtime.XsltFunctions.RegisterDecimalFormatter(@"##.###cm", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        // Callers get the handle, not text; the cm suffix appears only when format-number is
        // called with this handle.
        return ((double)(runtime.GetGlobalValue(8)));
    }
    
    /// <summary>
    /// VerticalCentimetreFormat (slot 9) repeats the centimetre picture of slot 8 as a separate registration.
    /// </summary>
    private static double VerticalCentimetreFormat(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 9 gets its own registration even though slot 8 holds the same picture, so either
        // picture can be changed without touching the other.
        if ((runtime.IsGlobalComputed(9) == false)) {
            // Worked: 12.3456 gives "12.346cm" and 7.5 gives "7.5cm".
            runtime.SetGlobalValue(9, runtime.XsltFunctions.RegisterDecimalFormatter(@"##.###cm", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(9)));
    }
    
    /// <summary>
    /// Registers "#.###" in slot 10. It gives at most three decimals and drops trailing zeros. For
    /// example, 12.3456 gives "12.346" and 2.5 gives "2.5". A value whose fraction rounds away
    /// shows no decimal point, so both 4 and 4.0002 give "4".
    /// </summary>
    private static double ThreeDecimalFormatSlot10(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // On the first call slot 10 is still empty; the guard registers it and later calls just
        // read it back.
        if ((runtime.IsGlobalComputed(10) == false)) {
            // Worked: 3.14159 gives "3.142", 7.1 gives "7.1", 10 gives "10" with no point, and
            // -2.71828 gives "-2.718".
            runtime.SetGlobalValue(10, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(10)));
    }
    
    /// <summary>
    /// Slots 11 to 34 (ThreeDecimalFormatSlot11 to ThreeDecimalFormatSlot34) repeat the "#.###" picture of slot 10, each as its own
    /// registration.
    /// </summary>
    private static double ThreeDecimalFormatSlot11(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 11 starts the run of copies of slot 10, with the same guard, registration and cast.
        if ((runtime.IsGlobalComputed(11) == false)) {
            // Worked: 45.6789 gives "45.679".
            runtime.SetGlobalValue(11, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(11)));
    }
    
    /// <summary>
    /// Slot 12 keeps its own three-decimal registration, made on first use in each runtime: 2.71828
    /// formats as "2.718".
    /// </summary>
    private static double ThreeDecimalFormatSlot12(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(12) == false)) {
            runtime.SetGlobalValue(12, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(12)));
    }
    
    /// <summary>
    /// Slot 13, three decimals: 9.9996 rounds up across the point and gives "10".
    /// </summary>
    private static double ThreeDecimalFormatSlot13(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(13) == false)) {
            runtime.SetGlobalValue(13, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(13)));
    }
    
    /// <summary>
    /// Slot 14, three decimals: 100.0004 gives "100", since the fraction rounds away and the point
    /// goes with it.
    /// </summary>
    private static double ThreeDecimalFormatSlot14(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(14) == false)) {
            runtime.SetGlobalValue(14, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(14)));
    }
    
    /// <summary>
    /// Slot 15, three decimals: 5.25 keeps its two decimals and gives "5.25", not "5.250".
    /// </summary>
    private static double ThreeDecimalFormatSlot15(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(15) == false)) {
            runtime.SetGlobalValue(15, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(15)));
    }
    
    /// <summary>
    /// Slot 16, three decimals: -1.23456 gives "-1.235", the minus coming from the symbols string.
    /// </summary>
    private static double ThreeDecimalFormatSlot16(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(16) == false)) {
            runtime.SetGlobalValue(16, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(16)));
    }
    
    /// <summary>
    /// Slot 17, three decimals: 1234.5678 gives "1234.568"; no grouping separator appears because
    /// the picture has no ','.
    /// </summary>
    private static double ThreeDecimalFormatSlot17(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(17) == false)) {
            runtime.SetGlobalValue(17, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(17)));
    }
    
    /// <summary>
    /// Slot 18, three decimals: 6.1 gives "6.1", not "6.100", since the '#' digits after the point
    /// are optional.
    /// </summary>
    private static double ThreeDecimalFormatSlot18(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(18) == false)) {
            runtime.SetGlobalValue(18, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(18)));
    }
    
    /// <summary>
    /// Slot 19, three decimals: 15 gives "15", the point being left out when no decimals remain.
    /// </summary>
    private static double ThreeDecimalFormatSlot19(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(19) == false)) {
            runtime.SetGlobalValue(19, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(19)));
    }
    
    /// <summary>
    /// Slot 20, three decimals: a change to this picture would alter output only through slot 20's
    /// handle, not through the neighbouring slots.
    /// </summary>
    private static double ThreeDecimalFormatSlot20(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(20) == false)) {
            runtime.SetGlobalValue(20, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(20)));
    }
    
    /// <summary>
    /// Slot 21, three decimals: 8.88888 rounds to "8.889".
    /// </summary>
    private static double ThreeDecimalFormatSlot21(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(21) == false)) {
            runtime.SetGlobalValue(21, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(21)));
    }
    
    /// <summary>
    /// Slot 22, three decimals: 2.0001 gives "2".
    /// </summary>
    private static double ThreeDecimalFormatSlot22(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(22) == false)) {
            runtime.SetGlobalValue(22, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(22)));
    }
    
    /// <summary>
    /// Slot 23, three decimals: 33.3333 gives "33.333".
    /// </summary>
    private static double ThreeDecimalFormatSlot23(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(23) == false)) {
            runtime.SetGlobalValue(23, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(23)));
    }
    
    /// <summary>
    /// Slot 24, three decimals: 1.5 gives "1.5".
    /// </summary>
    private static double ThreeDecimalFormatSlot24(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(24) == false)) {
            runtime.SetGlobalValue(24, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(24)));
    }
    
    /// <summary>
    /// Slot 25, three decimals: 250.75 gives "250.75".
    /// </summary>
    private static double ThreeDecimalFormatSlot25(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(25) == false)) {
            runtime.SetGlobalValue(25, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(25)));
    }
    
    /// <summary>
    /// Slot 26, three decimals: 19.99999 rounds to "20".
    /// </summary>
    private static double ThreeDecimalFormatSlot26(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(26) == false)) {
            runtime.SetGlobalValue(26, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(26)));
    }
    
    /// <summary>
    /// Slot 27, three decimals: 4.05 gives "4.05".
    /// </summary>
    private static double ThreeDecimalFormatSlot27(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(27) == false)) {
            runtime.SetGlobalValue(27, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(27)));
    }
    
    /// <summary>
    /// Slot 28, three decimals: 7.0049 rounds at the third decimal to "7.005".
    /// </summary>
    private static double ThreeDecimalFormatSlot28(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(28) == false)) {
            runtime.SetGlobalValue(28, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(28)));
    }
    
    /// <summary>
    /// Slot 29, three decimals: 64 gives "64".
    /// </summary>
    private static double ThreeDecimalFormatSlot29(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(29) == false)) {
            runtime.SetGlobalValue(29, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(29)));
    }
    
    /// <summary>
    /// Slot 30, three decimals: -12.5 gives "-12.5".
    /// </summary>
    private static double ThreeDecimalFormatSlot30(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(30) == false)) {
            runtime.SetGlobalValue(30, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(30)));
    }
    
    /// <summary>
    /// Slot 31, three decimals: 3.33333 gives "3.333".
    /// </summary>
    private static double ThreeDecimalFormatSlot31(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(31) == false)) {
            runtime.SetGlobalValue(31, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(31)));
    }
    
    /// <summary>
    /// Slot 32, three decimals: 11.11 gives "11.11".
    /// </summary>
    private static double ThreeDecimalFormatSlot32(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(32) == false)) {
            runtime.SetGlobalValue(32, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(32)));
    }
    
    /// <summary>
    /// Slot 33, three decimals: 999.9999 rounds up to "1000".
    /// </summary>
    private static double ThreeDecimalFormatSlot33(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(33) == false)) {
            runtime.SetGlobalValue(33, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(33)));
    }
    
    /// <summary>
    /// Slot 34 closes the first three-decimal run, the next slot switching to two decimals; 6.6666
    /// gives "6.667" here.
    /// </summary>
    private static double ThreeDecimalFormatSlot34(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(34) == false)) {
            runtime.SetGlobalValue(34, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(34)));
    }
    
    /// <summary>
    /// TwoDecimalFormatSlot35 (slot 35) and TwoDecimalFormatSlot36 (slot 36) use "#.##", which is one decimal fewer than the slots on
    /// either side. So 12.3456 gives "12.35" here rather than "12.346", and 2.5 still gives "2.5".
    /// </summary>
    private static double TwoDecimalFormatSlot35(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 35 is registered on its first use in the runtime, like every slot before it.
        if ((runtime.IsGlobalComputed(35) == false)) {
            // Worked: 3.14159 gives "3.14" here against "3.142" from a three-decimal slot, while
            // 7.1 gives "7.1" from both.
            runtime.SetGlobalValue(35, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.##", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(35)));
    }
    
    /// <summary>
    /// Slot 36, the second two-decimal copy: 9.996 rounds up to "10" and 1.239 gives "1.24".
    /// </summary>
    private static double TwoDecimalFormatSlot36(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(36) == false)) {
            runtime.SetGlobalValue(36, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.##", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(36)));
    }
    
    /// <summary>
    /// Slots 37 to 46 (ThreeDecimalFormatSlot37 to ThreeDecimalFormatSlot46) go back to the three-decimal "#.###" picture. Because the "#.##"
    /// pair sits between two runs of it, the slot number alone does not tell which precision a
    /// formatter uses.
    /// </summary>
    private static double ThreeDecimalFormatSlot37(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 37 starts the second three-decimal run, registered on first use like the others.
        if ((runtime.IsGlobalComputed(37) == false)) {
            // Worked: 2.71828 gives "2.718" here, where slots 35 and 36 would give "2.72".
            runtime.SetGlobalValue(37, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(37)));
    }
    
    /// <summary>
    /// Slot 38, three decimals: 12.3 gives "12.3".
    /// </summary>
    private static double ThreeDecimalFormatSlot38(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(38) == false)) {
            runtime.SetGlobalValue(38, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(38)));
    }
    
    /// <summary>
    /// Slot 39, three decimals: 88.0004 gives "88".
    /// </summary>
    private static double ThreeDecimalFormatSlot39(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(39) == false)) {
            runtime.SetGlobalValue(39, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(39)));
    }
    
    /// <summary>
    /// Slot 40, three decimals: 5.55555 rounds to "5.556".
    /// </summary>
    private static double ThreeDecimalFormatSlot40(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(40) == false)) {
            runtime.SetGlobalValue(40, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(40)));
    }
    
    /// <summary>
    /// Slot 41, three decimals: 1.001 gives "1.001", all three decimals being significant.
    /// </summary>
    private static double ThreeDecimalFormatSlot41(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(41) == false)) {
            runtime.SetGlobalValue(41, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(41)));
    }
    
    /// <summary>
    /// Slot 42, three decimals: -7.77777 gives "-7.778".
    /// </summary>
    private static double ThreeDecimalFormatSlot42(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(42) == false)) {
            runtime.SetGlobalValue(42, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(42)));
    }
    
    /// <summary>
    /// Slot 43, three decimals: 300 gives "300".
    /// </summary>
    private static double ThreeDecimalFormatSlot43(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(43) == false)) {
            runtime.SetGlobalValue(43, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(43)));
    }
    
    /// <summary>
    /// Slot 44, three decimals: 14.2857 gives "14.286".
    /// </summary>
    private static double ThreeDecimalFormatSlot44(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(44) == false)) {
            runtime.SetGlobalValue(44, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(44)));
    }
    
    /// <summary>
    /// Slot 45, three decimals: 9.8 gives "9.8".
    /// </summary>
    private static double ThreeDecimalFormatSlot45(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(45) == false)) {
            runtime.SetGlobalValue(45, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(45)));
    }
    
    /// <summary>
    /// Slot 46 closes the second three-decimal run, the next slot starting the two-digit picture;
    /// 16.6667 gives "16.667".
    /// </summary>
    private static double ThreeDecimalFormatSlot46(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(46) == false)) {
            runtime.SetGlobalValue(46, runtime.XsltFunctions.RegisterDecimalFormatter(@"#.###", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(46)));
    }
    
    /// <summary>
    /// Registers "00" in slot 47, which gives at least two integer digits and no decimals. For
    /// example, 7 gives "07", 0 gives "00" and 7.6 rounds to "08". The zeros set a minimum width,
    /// not a maximum, so 123 gives "123" untruncated. Infinite input still yields "Infinity" and
    /// NaN yields "NaN", not two digits.
    /// </summary>
    private static double TwoDigitFormatSlot47(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 47 is set on the first call and read back afterwards.
        if ((runtime.IsGlobalComputed(47) == false)) {
            // Worked: 5 gives "05", 9.2 rounds to 9 and gives "09", and 42 gives "42" unchanged.
            runtime.SetGlobalValue(47, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        // The double is the handle, so a caller wanting a padded number must still pass it to
        // format-number.
        return ((double)(runtime.GetGlobalValue(47)));
    }
    
    /// <summary>
    /// Slots 48 to 87 (TwoDigitFormatSlot48 to TwoDigitFormatSlot87) repeat the "00" picture of slot 47, each as its own registration.
    /// Slot 87 is the highest slot set up in this class.
    /// </summary>
    private static double TwoDigitFormatSlot48(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        // Slot 48 registers its own copy of the two-digit picture on first use.
        if ((runtime.IsGlobalComputed(48) == false)) {
            // Worked: 3 gives "03" and 59.6 rounds to "60".
            runtime.SetGlobalValue(48, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(48)));
    }
    
    /// <summary>
    /// Slot 49, two digits: 1.4 rounds down and gives "01".
    /// </summary>
    private static double TwoDigitFormatSlot49(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(49) == false)) {
            runtime.SetGlobalValue(49, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(49)));
    }
    
    /// <summary>
    /// Slot 50, two digits: 12 already has two digits and gives "12".
    /// </summary>
    private static double TwoDigitFormatSlot50(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(50) == false)) {
            runtime.SetGlobalValue(50, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(50)));
    }
    
    /// <summary>
    /// Slot 51, two digits: 99.7 rounds to "100", wider than the picture.
    /// </summary>
    private static double TwoDigitFormatSlot51(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(51) == false)) {
            runtime.SetGlobalValue(51, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(51)));
    }
    
    /// <summary>
    /// Slot 52, two digits: -4 gives "-04", the minus placed before the padded digits.
    /// </summary>
    private static double TwoDigitFormatSlot52(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(52) == false)) {
            runtime.SetGlobalValue(52, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(52)));
    }
    
    /// <summary>
    /// Slot 53, two digits: 8 gives "08".
    /// </summary>
    private static double TwoDigitFormatSlot53(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(53) == false)) {
            runtime.SetGlobalValue(53, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(53)));
    }
    
    /// <summary>
    /// Slot 54, two digits: 30.2 gives "30".
    /// </summary>
    private static double TwoDigitFormatSlot54(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(54) == false)) {
            runtime.SetGlobalValue(54, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(54)));
    }
    
    /// <summary>
    /// Slot 55, two digits: 6.8 rounds up and gives "07".
    /// </summary>
    private static double TwoDigitFormatSlot55(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(55) == false)) {
            runtime.SetGlobalValue(55, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(55)));
    }
    
    /// <summary>
    /// Slot 56, two digits: 11 gives "11".
    /// </summary>
    private static double TwoDigitFormatSlot56(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(56) == false)) {
            runtime.SetGlobalValue(56, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(56)));
    }
    
    /// <summary>
    /// Slot 57, two digits: 2 gives "02".
    /// </summary>
    private static double TwoDigitFormatSlot57(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(57) == false)) {
            runtime.SetGlobalValue(57, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(57)));
    }
    
    /// <summary>
    /// Slot 58, two digits: 1000 gives "1000", with no grouping separator added.
    /// </summary>
    private static double TwoDigitFormatSlot58(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(58) == false)) {
            runtime.SetGlobalValue(58, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(58)));
    }
    
    /// <summary>
    /// Slot 59, two digits: 4.2 gives "04".
    /// </summary>
    private static double TwoDigitFormatSlot59(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(59) == false)) {
            runtime.SetGlobalValue(59, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(59)));
    }
    
    /// <summary>
    /// Slot 60, two digits: 23 gives "23".
    /// </summary>
    private static double TwoDigitFormatSlot60(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(60) == false)) {
            runtime.SetGlobalValue(60, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(60)));
    }
    
    /// <summary>
    /// Slot 61, two digits: 9.9 rounds up to "10".
    /// </summary>
    private static double TwoDigitFormatSlot61(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(61) == false)) {
            runtime.SetGlobalValue(61, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(61)));
    }
    
    /// <summary>
    /// Slot 62, two digits: 1 gives "01".
    /// </summary>
    private static double TwoDigitFormatSlot62(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(62) == false)) {
            runtime.SetGlobalValue(62, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(62)));
    }
    
    /// <summary>
    /// Slot 63, two digits: 45.1 gives "45".
    /// </summary>
    private static double TwoDigitFormatSlot63(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(63) == false)) {
            runtime.SetGlobalValue(63, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(63)));
    }
    
    /// <summary>
    /// Slot 64, two digits: 0.3 rounds to zero and gives "00".
    /// </summary>
    private static double TwoDigitFormatSlot64(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(64) == false)) {
            runtime.SetGlobalValue(64, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(64)));
    }
    
    /// <summary>
    /// Slot 65, two digits: 17 gives "17".
    /// </summary>
    private static double TwoDigitFormatSlot65(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(65) == false)) {
            runtime.SetGlobalValue(65, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(65)));
    }
    
    /// <summary>
    /// Slot 66, two digits: 5.9 gives "06".
    /// </summary>
    private static double TwoDigitFormatSlot66(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(66) == false)) {
            runtime.SetGlobalValue(66, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(66)));
    }
    
    /// <summary>
    /// Slot 67, two digits: 250 gives "250", the zeros setting no upper bound.
    /// </summary>
    private static double TwoDigitFormatSlot67(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(67) == false)) {
            runtime.SetGlobalValue(67, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(67)));
    }
    
    /// <summary>
    /// Slot 68, two digits: 9 gives "09".
    /// </summary>
    private static double TwoDigitFormatSlot68(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(68) == false)) {
            runtime.SetGlobalValue(68, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(68)));
    }
    
    /// <summary>
    /// Slot 69, two digits: 31.4 gives "31".
    /// </summary>
    private static double TwoDigitFormatSlot69(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(69) == false)) {
            runtime.SetGlobalValue(69, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(69)));
    }
    
    /// <summary>
    /// Slot 70, two digits: -12 gives "-12".
    /// </summary>
    private static double TwoDigitFormatSlot70(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(70) == false)) {
            runtime.SetGlobalValue(70, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(70)));
    }
    
    /// <summary>
    /// Slot 71, two digits: 4 gives "04".
    /// </summary>
    private static double TwoDigitFormatSlot71(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(71) == false)) {
            runtime.SetGlobalValue(71, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(71)));
    }
    
    /// <summary>
    /// Slot 72, two digits: 60 gives "60".
    /// </summary>
    private static double TwoDigitFormatSlot72(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(72) == false)) {
            runtime.SetGlobalValue(72, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(72)));
    }
    
    /// <summary>
    /// Slot 73, two digits: 7.3 gives "07".
    /// </summary>
    private static double TwoDigitFormatSlot73(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(73) == false)) {
            runtime.SetGlobalValue(73, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(73)));
    }
    
    /// <summary>
    /// Slot 74, two digits: 14.8 rounds to "15".
    /// </summary>
    private static double TwoDigitFormatSlot74(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(74) == false)) {
            runtime.SetGlobalValue(74, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(74)));
    }
    
    /// <summary>
    /// Slot 75, two digits: 2.1 gives "02".
    /// </summary>
    private static double TwoDigitFormatSlot75(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(75) == false)) {
            runtime.SetGlobalValue(75, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(75)));
    }
    
    /// <summary>
    /// Slot 76, two digits: 10 gives "10".
    /// </summary>
    private static double TwoDigitFormatSlot76(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(76) == false)) {
            runtime.SetGlobalValue(76, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(76)));
    }
    
    /// <summary>
    /// Slot 77, two digits: 0.8 rounds up and gives "01".
    /// </summary>
    private static double TwoDigitFormatSlot77(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(77) == false)) {
            runtime.SetGlobalValue(77, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(77)));
    }
    
    /// <summary>
    /// Slot 78, two digits: 24 gives "24".
    /// </summary>
    private static double TwoDigitFormatSlot78(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(78) == false)) {
            runtime.SetGlobalValue(78, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(78)));
    }
    
    /// <summary>
    /// Slot 79, two digits: 3.6 gives "04".
    /// </summary>
    private static double TwoDigitFormatSlot79(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(79) == false)) {
            runtime.SetGlobalValue(79, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(79)));
    }
    
    /// <summary>
    /// Slot 80, two digits: 100 gives "100".
    /// </summary>
    private static double TwoDigitFormatSlot80(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(80) == false)) {
            runtime.SetGlobalValue(80, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(80)));
    }
    
    /// <summary>
    /// Slot 81, two digits: 6 gives "06".
    /// </summary>
    private static double TwoDigitFormatSlot81(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(81) == false)) {
            runtime.SetGlobalValue(81, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(81)));
    }
    
    /// <summary>
    /// Slot 82, two digits: 19.2 gives "19".
    /// </summary>
    private static double TwoDigitFormatSlot82(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(82) == false)) {
            runtime.SetGlobalValue(82, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(82)));
    }
    
    /// <summary>
    /// Slot 83, two digits: 8.6 gives "09".
    /// </summary>
    private static double TwoDigitFormatSlot83(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(83) == false)) {
            runtime.SetGlobalValue(83, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(83)));
    }
    
    /// <summary>
    /// Slot 84, two digits: 55 gives "55".
    /// </summary>
    private static double TwoDigitFormatSlot84(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(84) == false)) {
            runtime.SetGlobalValue(84, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(84)));
    }
    
    /// <summary>
    /// Slot 85, two digits: -7.2 gives "-07".
    /// </summary>
    private static double TwoDigitFormatSlot85(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(85) == false)) {
            runtime.SetGlobalValue(85, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(85)));
    }
    
    /// <summary>
    /// Slot 86, two digits: 1.9 rounds up and gives "02".
    /// </summary>
    private static double TwoDigitFormatSlot86(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(86) == false)) {
            runtime.SetGlobalValue(86, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(86)));
    }
    
    /// <summary>
    /// Slot 87, two digits: 0.4 gives "00" and 12.6 gives "13".
    /// </summary>
    private static double TwoDigitFormatSlot87(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        if ((runtime.IsGlobalComputed(87) == false)) {
            runtime.SetGlobalValue(87, runtime.XsltFunctions.RegisterDecimalFormatter(@"00", @"Infinity", @"NaN", @".,%‰0#;-"));
        }
        return ((double)(runtime.GetGlobalValue(87)));
    }
}
