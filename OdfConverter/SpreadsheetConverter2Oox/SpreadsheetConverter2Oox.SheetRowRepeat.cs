#pragma warning disable 1591

public static partial class SpreadsheetConverter2Oox {
    
    /// <summary>
    /// Handles one node of the source document. An element whose name matches one of five entries
    /// is sent to its own conversion step. Every other node goes to the default rule at the end.
    /// The parameters after by are forwarded by position, so the argument order in each call must
    /// match its callee exactly. Each case hands on only the subset its callee takes, and every
    /// branch returns, so exactly one step runs per node.
    /// </summary>
    private static void ApplyTemplatesSheetRowRepeat(System.Xml.Xsl.Runtime.XmlQueryRuntime @as, System.Xml.XPath.XPathNavigator by, System.Xml.XPath.XPathNavigator @do, System.Xml.XPath.XPathNavigator @if, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> @in, System.Xml.XPath.XPathNavigator @is, System.Xml.XPath.XPathNavigator nr, System.Xml.XPath.XPathNavigator on, System.Xml.XPath.XPathNavigator @or, System.Xml.XPath.XPathNavigator wn, System.Collections.Generic.IList<System.Xml.XPath.XPathItem> wo, System.Xml.XPath.XPathNavigator wp, System.Xml.XPath.XPathNavigator wq, System.Xml.XPath.XPathNavigator wr, System.Xml.XPath.XPathNavigator ws, System.Xml.XPath.XPathNavigator wt, System.Xml.XPath.XPathNavigator wu, System.Xml.XPath.XPathNavigator wv, System.Xml.XPath.XPathNavigator ww, System.Xml.XPath.XPathNavigator wx) {
        // Output is fetched once here, but only the text branch of the default rule writes to it
        // directly; the other branches leave writing to their callees.
        System.Xml.Xsl.Runtime.XmlQueryOutput wy = @as.Output;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence wz = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), xa = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        // There is one sequence variable per argument in each case. CreateOrReuse refills whatever
        // instance it is handed, so separate variables mean that building one argument never
        // clears another that has already been built for the same call.
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence xb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xe = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xl = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xn = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xp = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence xr = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence xs = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xt = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xu = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xv = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xx = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xy = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), xz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ya = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ye = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence yf = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence yg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yl = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ym = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yn = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yp = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yr = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ys = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yt = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence yu = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence yv = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yx = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yy = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), yz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), za = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence zd = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), ze = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence zf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zl = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zn = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zp = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zr = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zs = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zt = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zu = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence zv = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence zw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zx = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zy = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), zz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aaa = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aab = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aac = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aad = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aae = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aaf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aag = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aah = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aai = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence aaj = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence aak = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aal = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aam = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aan = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aao = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aap = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aaq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aar = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aas = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aat = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aau = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aav = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aaw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence aax = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence), aay = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence aaz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aba = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abd = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abe = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abh = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abi = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abk = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abl = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abn = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abo = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence abp = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence abq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abr = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abs = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abt = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abu = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abv = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abw = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abx = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aby = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), abz = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aca = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acb = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acc = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        System.Xml.Xsl.Runtime.XmlQueryItemSequence acd = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence ace = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acf = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acg = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ach = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aci = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acj = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), ack = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acl = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acm = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acn = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), aco = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acp = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence), acq = default(System.Xml.Xsl.Runtime.XmlQueryNodeSequence);
        // ContentIterator is a struct, so this default value holds no position until Create is
        // called on it in the default branch.
        System.Xml.Xsl.Runtime.ContentIterator acr = default(System.Xml.Xsl.Runtime.ContentIterator);
        // The node-type test comes first, so names are compared only on elements, and any other
        // node gets -1. The names are tried in this order and the first match wins: the first
        // leads to case 4, the second to 12, the third to 11, the fourth to 10 and the fifth to 9.
        // An element matching none of them also gets -1. Each IsQNameEqual call takes a local-name
        // index and a namespace index from the runtime's name tables. All five share namespace
        // index 10, so the five names differ only in local name.
        switch ((by.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                    ? -1 : (@as.IsQNameEqual(by, 11, 10) 
                    ? 4 : (@as.IsQNameEqual(by, 19, 10) 
                    ? 12 : (@as.IsQNameEqual(by, 77, 10) 
                    ? 11 : (@as.IsQNameEqual(by, 44, 10) 
                    ? 10 : (@as.IsQNameEqual(by, 134, 10) 
                    ? 9 : -1)))))) {
            case 0:
                System.Xml.Xsl.Runtime.XmlQueryRuntime act = @as;
                System.Xml.XPath.XPathNavigator acu = by;
                // The namespace literal becomes an atomic value in a one-item sequence, because
                // the callee takes this argument as a sequence rather than a string. The second
                // argument is built the same way but in its own variable.
                wz = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(wz, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence acv = wz;
                xa = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(xa, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                SkipSheetColumnLowPrecedence(act, acu, acv, xa);
                return;
            case 1:
                System.Xml.Xsl.Runtime.XmlQueryRuntime acw = @as;
                System.Xml.XPath.XPathNavigator acx = by;
                // Each navigator is wrapped in a one-item node sequence, because the callee's
                // parameters are sequences. The two item lists @in and wo are passed through
                // unchanged.
                xb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xb, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence acy = xb;
                xc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xc, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence acz = xc;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ada = @in;
                xd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xd, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adb = xd;
                xe = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xe, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adc = xe;
                xf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xf, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence @add = xf;
                xg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xg, @or);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ade = xg;
                xh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xh, wn);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adf = xh;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> adg = wo;
                xi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xi, wp);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adh = xi;
                xj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xj, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adi = xj;
                xk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xk, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adj = xk;
                xl = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xl, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adk = xl;
                xm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xm, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adl = xm;
                xn = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xn, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adm = xn;
                xo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xo, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adn = xo;
                xp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xp, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ado = xp;
                xq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xq, wx);
                // All eighteen forwarded values go over in the same order they arrived, after the
                // runtime and the current node.
                ConvertRowLowPrecedence(acw, acx, acy, acz, ada, adb, adc, @add, ade, adf, adg, adh, adi, adj, adk, adl, adm, adn, ado, xq);
                return;
            case 2:
                System.Xml.Xsl.Runtime.XmlQueryRuntime adp = @as;
                System.Xml.XPath.XPathNavigator adq = by;
                // This case starts with the namespace value and then skips @in, @or, wn, wo and
                // wp. The callee therefore takes fourteen values after the current node, not
                // eighteen.
                xr = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(xr, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence adr = xr;
                xs = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xs, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ads = xs;
                xt = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xt, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adt = xt;
                xu = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xu, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adu = xu;
                xv = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xv, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adv = xv;
                xw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xw, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adw = xw;
                xx = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xx, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adx = xx;
                xy = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xy, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ady = xy;
                xz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(xz, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence adz = xz;
                ya = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ya, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aea = ya;
                yb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yb, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aeb = yb;
                yc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yc, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aec = yc;
                yd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yd, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aed = yd;
                ye = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ye, wx);
                // The same fourteen values, in the same order, are built again in the next case
                // for the same callee.
                ConvertCellLowPrecedence(adp, adq, adr, ads, adt, adu, adv, adw, adx, ady, adz, aea, aeb, aec, aed, ye);
                return;
            case 3:
                System.Xml.Xsl.Runtime.XmlQueryRuntime aee = @as;
                System.Xml.XPath.XPathNavigator aef = by;
                yf = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(yf, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence aeg = yf;
                yg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yg, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aeh = yg;
                yh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yh, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aei = yh;
                yi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yi, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aej = yi;
                yj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yj, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aek = yj;
                yk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yk, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ael = yk;
                yl = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yl, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aem = yl;
                ym = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ym, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aen = ym;
                yn = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yn, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aeo = yn;
                yo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yo, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aep = yo;
                yp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yp, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aeq = yp;
                yq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yq, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aer = yq;
                yr = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yr, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aes = yr;
                ys = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ys, wx);
                // The argument list is identical to the previous case, only built in a different
                // set of variables.
                ConvertCellLowPrecedence(aee, aef, aeg, aeh, aei, aej, aek, ael, aem, aen, aeo, aep, aeq, aer, aes, ys);
                return;
            case 4:
                System.Xml.Xsl.Runtime.XmlQueryRuntime aet = @as;
                System.Xml.XPath.XPathNavigator aeu = by;
                // Here @if comes first and the namespace value second, ahead of wp through ww.
                // @do, @is, nr, on, @or, wn, wx and both item lists are left out. Swapping the
                // first two arguments would pass a node sequence where the callee expects the
                // namespace value.
                yt = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yt, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aev = yt;
                yu = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(yu, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence aew = yu;
                yv = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yv, wp);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aex = yv;
                yw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yw, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aey = yw;
                yx = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yx, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aez = yx;
                yy = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yy, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afa = yy;
                yz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(yz, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afb = yz;
                za = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(za, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afc = za;
                zb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zb, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afd = zb;
                zc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zc, ww);
                // Ten values follow the current node, the last being ww.
                WriteSheetData(aet, aeu, aev, aew, aex, aey, aez, afa, afb, afc, afd, zc);
                return;
            case 5:
                System.Xml.Xsl.Runtime.XmlQueryRuntime afe = @as;
                System.Xml.XPath.XPathNavigator aff = by;
                // The same namespace value is passed twice, each copy in its own sequence, so the
                // callee gets two distinct sequence objects.
                zd = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zd, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence afg = zd;
                ze = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(ze, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                SkipSheetColumnMidPrecedence(afe, aff, afg, ze);
                return;
            case 6:
                System.Xml.Xsl.Runtime.XmlQueryRuntime afh = @as;
                System.Xml.XPath.XPathNavigator afi = by;
                zf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zf, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afj = zf;
                zg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zg, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afk = zg;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> afl = @in;
                zh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zh, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afm = zh;
                zi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zi, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afn = zi;
                zj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zj, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afo = zj;
                zk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zk, @or);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afp = zk;
                zl = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zl, wn);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afq = zl;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> afr = wo;
                zm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zm, wp);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afs = zm;
                zn = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zn, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aft = zn;
                zo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zo, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afu = zo;
                zp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zp, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afv = zp;
                zq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zq, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afw = zq;
                zr = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zr, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afx = zr;
                zs = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zs, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afy = zs;
                zt = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zt, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence afz = zt;
                zu = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zu, wx);
                // All eighteen values go over in arrival order, as in case 1, but to a different
                // callee.
                ConvertRowMidPrecedence(afh, afi, afj, afk, afl, afm, afn, afo, afp, afq, afr, afs, aft, afu, afv, afw, afx, afy, afz, zu);
                return;
            case 7:
                System.Xml.Xsl.Runtime.XmlQueryRuntime aga = @as;
                System.Xml.XPath.XPathNavigator agb = by;
                // This case follows the fourteen-value pattern used in case 2: the namespace
                // value, then @do, @if, @is, nr, on and wq through wx.
                zv = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(zv, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence agc = zv;
                zw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zw, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agd = zw;
                zx = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zx, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence age = zx;
                zy = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zy, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agf = zy;
                zz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(zz, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agg = zz;
                aaa = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aaa, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agh = aaa;
                aab = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aab, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agi = aab;
                aac = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aac, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agj = aac;
                aad = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aad, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agk = aad;
                aae = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aae, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agl = aae;
                aaf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aaf, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agm = aaf;
                aag = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aag, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agn = aag;
                aah = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aah, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ago = aah;
                aai = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aai, wx);
                ConvertCellMidPrecedence(aga, agb, agc, agd, age, agf, agg, agh, agi, agj, agk, agl, agm, agn, ago, aai);
                return;
            case 8:
                System.Xml.Xsl.Runtime.XmlQueryRuntime agp = @as;
                System.Xml.XPath.XPathNavigator agq = by;
                aaj = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(aaj, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence agr = aaj;
                aak = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aak, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ags = aak;
                aal = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aal, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agt = aal;
                aam = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aam, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agu = aam;
                aan = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aan, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agv = aan;
                aao = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aao, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agw = aao;
                aap = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aap, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agx = aap;
                aaq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aaq, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agy = aaq;
                aar = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aar, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence agz = aar;
                aas = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aas, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aha = aas;
                aat = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aat, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahb = aat;
                aau = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aau, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahc = aau;
                aav = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aav, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahd = aav;
                aaw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aaw, wx);
                // The argument list is identical to case 7 and goes to the same callee.
                ConvertCellMidPrecedence(agp, agq, agr, ags, agt, agu, agv, agw, agx, agy, agz, aha, ahb, ahc, ahd, aaw);
                return;
            case 9:
                System.Xml.Xsl.Runtime.XmlQueryRuntime ahe = @as;
                System.Xml.XPath.XPathNavigator ahf = by;
                aax = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(aax, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence ahg = aax;
                aay = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(aay, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                // As in case 5, the namespace value is sent as two separate sequences.
                SkipSheetColumn(ahe, ahf, ahg, aay);
                return;
            case 10:
                System.Xml.Xsl.Runtime.XmlQueryRuntime ahh = @as;
                System.Xml.XPath.XPathNavigator ahi = by;
                aaz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aaz, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahj = aaz;
                aba = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aba, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahk = aba;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ahl = @in;
                abb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abb, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahm = abb;
                abc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abc, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahn = abc;
                abd = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abd, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aho = abd;
                abe = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abe, @or);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahp = abe;
                abf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abf, wn);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahq = abf;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> ahr = wo;
                abg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abg, wp);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahs = abg;
                abh = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abh, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aht = abh;
                abi = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abi, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahu = abi;
                abj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abj, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahv = abj;
                abk = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abk, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahw = abk;
                abl = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abl, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahx = abl;
                abm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abm, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahy = abm;
                abn = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abn, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ahz = abn;
                abo = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abo, wx);
                // Full eighteen-value forwarding in arrival order, the same shape as cases 1 and
                // 6.
                ConvertRow(ahh, ahi, ahj, ahk, ahl, ahm, ahn, aho, ahp, ahq, ahr, ahs, aht, ahu, ahv, ahw, ahx, ahy, ahz, abo);
                return;
            case 11:
                System.Xml.Xsl.Runtime.XmlQueryRuntime aia = @as;
                System.Xml.XPath.XPathNavigator aib = by;
                abp = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(abp, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence aic = abp;
                abq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abq, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aid = abq;
                abr = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abr, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aie = abr;
                abs = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abs, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aif = abs;
                abt = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abt, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aig = abt;
                abu = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abu, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aih = abu;
                abv = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abv, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aii = abv;
                abw = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abw, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aij = abw;
                abx = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abx, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aik = abx;
                aby = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aby, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ail = aby;
                abz = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(abz, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aim = abz;
                aca = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aca, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ain = aca;
                acb = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acb, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aio = acb;
                acc = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acc, wx);
                // The fourteen-value pattern again. Case 12 sends the same list to this same
                // callee.
                ConvertCellAndNext(aia, aib, aic, aid, aie, aif, aig, aih, aii, aij, aik, ail, aim, ain, aio, acc);
                return;
            case 12:
                System.Xml.Xsl.Runtime.XmlQueryRuntime aip = @as;
                System.Xml.XPath.XPathNavigator aiq = by;
                acd = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(acd, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("http://schemas.microsoft.com/office/excel/oox/2004/main", 1, @as))));
                System.Xml.Xsl.Runtime.XmlQueryItemSequence air = acd;
                ace = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ace, @do);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ais = ace;
                acf = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acf, @if);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ait = acf;
                acg = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acg, @is);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aiu = acg;
                ach = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ach, nr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aiv = ach;
                aci = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aci, on);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aiw = aci;
                acj = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acj, wq);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aix = acj;
                ack = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(ack, wr);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aiy = ack;
                acl = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acl, ws);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aiz = acl;
                acm = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acm, wt);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence aja = acm;
                acn = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acn, wu);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ajb = acn;
                aco = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(aco, wv);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ajc = aco;
                acp = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acp, ww);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence ajd = acp;
                acq = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(acq, wx);
                // The argument list is identical to case 11.
                ConvertCellAndNext(aip, aiq, air, ais, ait, aiu, aiv, aiw, aix, aiy, aiz, aja, ajb, ajc, ajd, acq);
                return;
            // Reached by every node that is not an element and by elements matching none of the
            // five names. 1 << NodeType sets one bit per node type. 508 is 4+8+16+32+64+128+256,
            // which is bits 2 to 8: Attribute, Namespace, Text, SignificantWhitespace, Whitespace,
            // ProcessingInstruction and Comment. A zero result therefore means the node is Root or
            // Element. Its children are then processed and the node itself writes nothing.
            default:
                if ((0 
                            == ((1 << ((int)(by.NodeType))) 
                                & 508))) {
                    // Create positions the iterator on the node's child content. MoveNext yields
                    // each child in document order. Attributes and namespace nodes are not
                    // visited, and a node with no children makes no calls.
                    acr.Create(by);
                    for (; acr.MoveNext(); ) {
                        // Each child is passed with only the runtime. None of the parameters given
                        // to this method reach the children along this path.
                        ApplyTemplatesSheet(@as, acr.Current);
                    }
                }
                else {
                    // 395 is 1+2+8+128+256, which is bits 0, 1, 3, 7 and 8: Root, Element,
                    // Namespace, ProcessingInstruction and Comment. A zero result leaves
                    // Attribute, Text, SignificantWhitespace and Whitespace. Their string value is
                    // written as text, so an empty value writes an empty string. Namespace nodes,
                    // processing instructions and comments produce no output at all.
                    if ((0 
                                == ((1 << ((int)(by.NodeType))) 
                                    & 395))) {
                        // The value is written as plain text into whatever element the output is
                        // currently inside. An unmatched attribute therefore becomes text content,
                        // not an attribute.
                        wy.WriteString(by.Value);
                    }
                }
                return;
        }
    }
}

#pragma warning restore 1591
