using System.Xml.Schema;
using System.Xml.Xsl;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class SpreadsheetConverter2Oox {
    private static void ApplyTemplatesWithCellParams(XmlQueryRuntime t, XPathNavigator by, XPathNavigator @do, IList<XPathItem> @if, XPathNavigator @in, XPathNavigator @is, XPathNavigator nr, XPathNavigator on, XPathNavigator @or, XPathNavigator wn, XPathNavigator wo, XPathNavigator wp, XPathNavigator wq, XPathNavigator wr, XPathNavigator ws, XPathNavigator wt, XPathNavigator wu) {
      // The output writer is used only by the text-copy branch below.
      XmlQueryOutput wv = t.Output;
      // Every argument slot has its own variable, so no two arguments of one call share a sequence
      // object. All of them start out null, and CreateOrReuse allocates a new sequence when it is
      // given null.
      XmlQueryNodeSequence ww = default(XmlQueryNodeSequence);
      XmlQueryItemSequence wx = default(XmlQueryItemSequence);
      XmlQueryNodeSequence wy = default(XmlQueryNodeSequence);
      XmlQueryItemSequence wz = default(XmlQueryItemSequence);
      XmlQueryNodeSequence xa = default(XmlQueryNodeSequence), xb = default(XmlQueryNodeSequence), xc = default(XmlQueryNodeSequence);
      XmlQueryItemSequence xd = default(XmlQueryItemSequence), xe = default(XmlQueryItemSequence), xf = default(XmlQueryItemSequence), xg = default(XmlQueryItemSequence);
      XmlQueryNodeSequence xh = default(XmlQueryNodeSequence), xi = default(XmlQueryNodeSequence), xj = default(XmlQueryNodeSequence), xk = default(XmlQueryNodeSequence), xl = default(XmlQueryNodeSequence), xm = default(XmlQueryNodeSequence), xn = default(XmlQueryNodeSequence), xo = default(XmlQueryNodeSequence), xp = default(XmlQueryNodeSequence), xq = default(XmlQueryNodeSequence), xr = default(XmlQueryNodeSequence), xs = default(XmlQueryNodeSequence), xt = default(XmlQueryNodeSequence), xu = default(XmlQueryNodeSequence), xv = default(XmlQueryNodeSequence), xw = default(XmlQueryNodeSequence), xx = default(XmlQueryNodeSequence), xy = default(XmlQueryNodeSequence), xz = default(XmlQueryNodeSequence), ya = default(XmlQueryNodeSequence), yb = default(XmlQueryNodeSequence), yc = default(XmlQueryNodeSequence), yd = default(XmlQueryNodeSequence), ye = default(XmlQueryNodeSequence), yf = default(XmlQueryNodeSequence), yg = default(XmlQueryNodeSequence), yh = default(XmlQueryNodeSequence), yi = default(XmlQueryNodeSequence), yj = default(XmlQueryNodeSequence), yk = default(XmlQueryNodeSequence), yl = default(XmlQueryNodeSequence), ym = default(XmlQueryNodeSequence), yn = default(XmlQueryNodeSequence), yo = default(XmlQueryNodeSequence), yp = default(XmlQueryNodeSequence);
      XmlQueryItemSequence yq = default(XmlQueryItemSequence), yr = default(XmlQueryItemSequence);
      XmlQueryNodeSequence ys = default(XmlQueryNodeSequence), yt = default(XmlQueryNodeSequence), yu = default(XmlQueryNodeSequence), yv = default(XmlQueryNodeSequence), yw = default(XmlQueryNodeSequence), yx = default(XmlQueryNodeSequence), yy = default(XmlQueryNodeSequence), yz = default(XmlQueryNodeSequence);
      XmlQueryItemSequence za = default(XmlQueryItemSequence);
      XmlQueryNodeSequence zb = default(XmlQueryNodeSequence);
      XmlQueryItemSequence zc = default(XmlQueryItemSequence);
      XmlQueryNodeSequence zd = default(XmlQueryNodeSequence), ze = default(XmlQueryNodeSequence), zf = default(XmlQueryNodeSequence);
      XmlQueryItemSequence zg = default(XmlQueryItemSequence), zh = default(XmlQueryItemSequence), zi = default(XmlQueryItemSequence), zj = default(XmlQueryItemSequence);
      XmlQueryNodeSequence zk = default(XmlQueryNodeSequence), zl = default(XmlQueryNodeSequence), zm = default(XmlQueryNodeSequence), zn = default(XmlQueryNodeSequence), zo = default(XmlQueryNodeSequence), zp = default(XmlQueryNodeSequence), zq = default(XmlQueryNodeSequence), zr = default(XmlQueryNodeSequence), zs = default(XmlQueryNodeSequence), zt = default(XmlQueryNodeSequence), zu = default(XmlQueryNodeSequence), zv = default(XmlQueryNodeSequence), zw = default(XmlQueryNodeSequence), zx = default(XmlQueryNodeSequence), zy = default(XmlQueryNodeSequence), zz = default(XmlQueryNodeSequence), aaa = default(XmlQueryNodeSequence), aab = default(XmlQueryNodeSequence), aac = default(XmlQueryNodeSequence), aad = default(XmlQueryNodeSequence), aae = default(XmlQueryNodeSequence), aaf = default(XmlQueryNodeSequence), aag = default(XmlQueryNodeSequence), aah = default(XmlQueryNodeSequence), aai = default(XmlQueryNodeSequence), aaj = default(XmlQueryNodeSequence), aak = default(XmlQueryNodeSequence), aal = default(XmlQueryNodeSequence), aam = default(XmlQueryNodeSequence), aan = default(XmlQueryNodeSequence), aao = default(XmlQueryNodeSequence), aap = default(XmlQueryNodeSequence), aaq = default(XmlQueryNodeSequence), aar = default(XmlQueryNodeSequence), aas = default(XmlQueryNodeSequence);
      XmlQueryItemSequence aat = default(XmlQueryItemSequence);
      XmlQueryNodeSequence aau = default(XmlQueryNodeSequence);
      XmlQueryItemSequence aav = default(XmlQueryItemSequence);
      XmlQueryNodeSequence aaw = default(XmlQueryNodeSequence), aax = default(XmlQueryNodeSequence), aay = default(XmlQueryNodeSequence);
      XmlQueryItemSequence aaz = default(XmlQueryItemSequence), aba = default(XmlQueryItemSequence), abb = default(XmlQueryItemSequence), abc = default(XmlQueryItemSequence);
      XmlQueryNodeSequence abd = default(XmlQueryNodeSequence), abe = default(XmlQueryNodeSequence), abf = default(XmlQueryNodeSequence), abg = default(XmlQueryNodeSequence), abh = default(XmlQueryNodeSequence), abi = default(XmlQueryNodeSequence), abj = default(XmlQueryNodeSequence), abk = default(XmlQueryNodeSequence), abl = default(XmlQueryNodeSequence), abm = default(XmlQueryNodeSequence), abn = default(XmlQueryNodeSequence), abo = default(XmlQueryNodeSequence), abp = default(XmlQueryNodeSequence), abq = default(XmlQueryNodeSequence), abr = default(XmlQueryNodeSequence), abs = default(XmlQueryNodeSequence), abt = default(XmlQueryNodeSequence), abu = default(XmlQueryNodeSequence), abv = default(XmlQueryNodeSequence), abw = default(XmlQueryNodeSequence), abx = default(XmlQueryNodeSequence), aby = default(XmlQueryNodeSequence), abz = default(XmlQueryNodeSequence), aca = default(XmlQueryNodeSequence), acb = default(XmlQueryNodeSequence), acc = default(XmlQueryNodeSequence), acd = default(XmlQueryNodeSequence), ace = default(XmlQueryNodeSequence), acf = default(XmlQueryNodeSequence), acg = default(XmlQueryNodeSequence), ach = default(XmlQueryNodeSequence), aci = default(XmlQueryNodeSequence), acj = default(XmlQueryNodeSequence), ack = default(XmlQueryNodeSequence);
      // ContentIterator is a struct, so Create sets it up in place over the children of by without
      // a separate object.
      ContentIterator acl = default(ContentIterator);
      // A node that is not an element always takes the default branch. An element is compared
      // against five names from the runtime's name table, all in namespace index 10, in this
      // order: 11 selects case 4, 19 case 12, 77 case 11, 44 case 10 and 134 case 9. The first
      // match wins. An element that matches none falls to the default branch and is handled there
      // like the root.
      switch (by.NodeType != XPathNodeType.Element ? -1 : !t.IsQNameEqual(by, 11, 10) ? !t.IsQNameEqual(by, 19, 10) ? !t.IsQNameEqual(by, 77, 10) ? !t.IsQNameEqual(by, 44, 10) ? !t.IsQNameEqual(by, 134, 10) ? -1 : 9 : 10 : 11 : 12 : 4) {
        case 0: {
          XmlQueryRuntime acn = t;
          XPathNavigator aco = by;
          ww = XmlQueryNodeSequence.CreateOrReuse(ww, @do);
          XmlQueryNodeSequence acp = ww;
          wx = XmlQueryItemSequence.CreateOrReuse(wx, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          SkipSheetColumnLowPrecedence(acn, aco, acp, wx);
          break;
        }
        case 1: {
          XmlQueryRuntime acq = t;
          XPathNavigator acr = by;
          IList<XPathItem> acs = @if;
          wy = XmlQueryNodeSequence.CreateOrReuse(wy, @in);
          XmlQueryNodeSequence act = wy;
          wz = XmlQueryItemSequence.CreateOrReuse(wz, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence acu = wz;
          xa = XmlQueryNodeSequence.CreateOrReuse(xa, nr);
          XmlQueryNodeSequence acv = xa;
          xb = XmlQueryNodeSequence.CreateOrReuse(xb, on);
          XmlQueryNodeSequence acw = xb;
          xc = XmlQueryNodeSequence.CreateOrReuse(xc, @or);
          XmlQueryNodeSequence acx = xc;
          xd = XmlQueryItemSequence.CreateOrReuse(xd, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence acy = xd;
          xe = XmlQueryItemSequence.CreateOrReuse(xe, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence acz = xe;
          xf = XmlQueryItemSequence.CreateOrReuse(xf, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ada = xf;
          xg = XmlQueryItemSequence.CreateOrReuse(xg, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence adb = xg;
          xh = XmlQueryNodeSequence.CreateOrReuse(xh, wn);
          XmlQueryNodeSequence adc = xh;
          xi = XmlQueryNodeSequence.CreateOrReuse(xi, wo);
          XmlQueryNodeSequence add = xi;
          xj = XmlQueryNodeSequence.CreateOrReuse(xj, wp);
          XmlQueryNodeSequence ade = xj;
          xk = XmlQueryNodeSequence.CreateOrReuse(xk, wq);
          XmlQueryNodeSequence adf = xk;
          xl = XmlQueryNodeSequence.CreateOrReuse(xl, wr);
          XmlQueryNodeSequence adg = xl;
          xm = XmlQueryNodeSequence.CreateOrReuse(xm, ws);
          XmlQueryNodeSequence adh = xm;
          xn = XmlQueryNodeSequence.CreateOrReuse(xn, wt);
          XmlQueryNodeSequence adi = xn;
          xo = XmlQueryNodeSequence.CreateOrReuse(xo, wu);
          ConvertRowLowPrecedence(acq, acr, acs, act, acu, acv, acw, acx, acy, acz, ada, adb, adc, add, ade, adf, adg, adh, adi, xo);
          break;
        }
        case 2: {
          XmlQueryRuntime adj = t;
          XPathNavigator adk = by;
          xp = XmlQueryNodeSequence.CreateOrReuse(xp, @do);
          XmlQueryNodeSequence adl = xp;
          IList<XPathItem> adm = @if;
          xq = XmlQueryNodeSequence.CreateOrReuse(xq, @in);
          XmlQueryNodeSequence adn = xq;
          xr = XmlQueryNodeSequence.CreateOrReuse(xr, nr);
          XmlQueryNodeSequence ado = xr;
          xs = XmlQueryNodeSequence.CreateOrReuse(xs, on);
          XmlQueryNodeSequence adp = xs;
          xt = XmlQueryNodeSequence.CreateOrReuse(xt, @or);
          XmlQueryNodeSequence adq = xt;
          xu = XmlQueryNodeSequence.CreateOrReuse(xu, wn);
          XmlQueryNodeSequence adr = xu;
          xv = XmlQueryNodeSequence.CreateOrReuse(xv, wo);
          XmlQueryNodeSequence ads = xv;
          xw = XmlQueryNodeSequence.CreateOrReuse(xw, wp);
          XmlQueryNodeSequence adt = xw;
          xx = XmlQueryNodeSequence.CreateOrReuse(xx, wq);
          XmlQueryNodeSequence adu = xx;
          xy = XmlQueryNodeSequence.CreateOrReuse(xy, wr);
          XmlQueryNodeSequence adv = xy;
          xz = XmlQueryNodeSequence.CreateOrReuse(xz, ws);
          XmlQueryNodeSequence adw = xz;
          ya = XmlQueryNodeSequence.CreateOrReuse(ya, wt);
          XmlQueryNodeSequence adx = ya;
          yb = XmlQueryNodeSequence.CreateOrReuse(yb, wu);
          ConvertCellLowPrecedence(adj, adk, adl, adm, adn, ado, adp, adq, adr, ads, adt, adu, adv, adw, adx, yb);
          break;
        }
        case 3: {
          XmlQueryRuntime ady = t;
          XPathNavigator adz = by;
          yc = XmlQueryNodeSequence.CreateOrReuse(yc, @do);
          XmlQueryNodeSequence aea = yc;
          IList<XPathItem> aeb = @if;
          yd = XmlQueryNodeSequence.CreateOrReuse(yd, @in);
          XmlQueryNodeSequence aec = yd;
          ye = XmlQueryNodeSequence.CreateOrReuse(ye, nr);
          XmlQueryNodeSequence aed = ye;
          yf = XmlQueryNodeSequence.CreateOrReuse(yf, on);
          XmlQueryNodeSequence aee = yf;
          yg = XmlQueryNodeSequence.CreateOrReuse(yg, @or);
          XmlQueryNodeSequence aef = yg;
          yh = XmlQueryNodeSequence.CreateOrReuse(yh, wn);
          XmlQueryNodeSequence aeg = yh;
          yi = XmlQueryNodeSequence.CreateOrReuse(yi, wo);
          XmlQueryNodeSequence aeh = yi;
          yj = XmlQueryNodeSequence.CreateOrReuse(yj, wp);
          XmlQueryNodeSequence aei = yj;
          yk = XmlQueryNodeSequence.CreateOrReuse(yk, wq);
          XmlQueryNodeSequence aej = yk;
          yl = XmlQueryNodeSequence.CreateOrReuse(yl, wr);
          XmlQueryNodeSequence aek = yl;
          ym = XmlQueryNodeSequence.CreateOrReuse(ym, ws);
          XmlQueryNodeSequence ael = ym;
          yn = XmlQueryNodeSequence.CreateOrReuse(yn, wt);
          XmlQueryNodeSequence aem = yn;
          yo = XmlQueryNodeSequence.CreateOrReuse(yo, wu);
          ConvertCellLowPrecedence(ady, adz, aea, aeb, aec, aed, aee, aef, aeg, aeh, aei, aej, aek, ael, aem, yo);
          break;
        }
        case 4: {
          XmlQueryRuntime aen = t;
          XPathNavigator aeo = by;
          // This rule receives @in, wn through wt and a generated id. It does not receive @do,
          // @if, nr, on, @or or wu.
          yp = XmlQueryNodeSequence.CreateOrReuse(yp, @in);
          XmlQueryNodeSequence aep = yp;
          // Slots for which this method holds no setting get a newly built atomic string item
          // rather than a value from the caller. The other rules below fill such slots the same
          // way.
          yq = XmlQueryItemSequence.CreateOrReuse(yq, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence aeq = yq;
          // This is generate-id of by. The same node yields the same id for the whole transform,
          // and distinct nodes yield distinct ids. The id is turned into an atomic string item so
          // it fits an item-sequence slot.
          yr = XmlQueryItemSequence.CreateOrReuse(yr, (XPathItem)XmlILStorageConverter.StringToAtomicValue(t.GenerateId(by), 1, t));
          XmlQueryItemSequence aer = yr;
          ys = XmlQueryNodeSequence.CreateOrReuse(ys, wn);
          XmlQueryNodeSequence aes = ys;
          yt = XmlQueryNodeSequence.CreateOrReuse(yt, wo);
          XmlQueryNodeSequence aet = yt;
          yu = XmlQueryNodeSequence.CreateOrReuse(yu, wp);
          XmlQueryNodeSequence aeu = yu;
          yv = XmlQueryNodeSequence.CreateOrReuse(yv, wq);
          XmlQueryNodeSequence aev = yv;
          yw = XmlQueryNodeSequence.CreateOrReuse(yw, wr);
          XmlQueryNodeSequence aew = yw;
          yx = XmlQueryNodeSequence.CreateOrReuse(yx, ws);
          XmlQueryNodeSequence aex = yx;
          yy = XmlQueryNodeSequence.CreateOrReuse(yy, wt);
          WriteSheetData(aen, aeo, aep, aeq, aer, aes, aet, aeu, aev, aew, aex, yy);
          break;
        }
        case 5: {
          XmlQueryRuntime aey = t;
          XPathNavigator aez = by;
          yz = XmlQueryNodeSequence.CreateOrReuse(yz, @do);
          XmlQueryNodeSequence afa = yz;
          za = XmlQueryItemSequence.CreateOrReuse(za, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          SkipSheetColumnMidPrecedence(aey, aez, afa, za);
          break;
        }
        case 6: {
          XmlQueryRuntime afb = t;
          XPathNavigator afc = by;
          IList<XPathItem> afd = @if;
          zb = XmlQueryNodeSequence.CreateOrReuse(zb, @in);
          XmlQueryNodeSequence afe = zb;
          zc = XmlQueryItemSequence.CreateOrReuse(zc, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence aff = zc;
          zd = XmlQueryNodeSequence.CreateOrReuse(zd, nr);
          XmlQueryNodeSequence afg = zd;
          ze = XmlQueryNodeSequence.CreateOrReuse(ze, on);
          XmlQueryNodeSequence afh = ze;
          zf = XmlQueryNodeSequence.CreateOrReuse(zf, @or);
          XmlQueryNodeSequence afi = zf;
          zg = XmlQueryItemSequence.CreateOrReuse(zg, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence afj = zg;
          zh = XmlQueryItemSequence.CreateOrReuse(zh, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence afk = zh;
          zi = XmlQueryItemSequence.CreateOrReuse(zi, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence afl = zi;
          zj = XmlQueryItemSequence.CreateOrReuse(zj, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence afm = zj;
          zk = XmlQueryNodeSequence.CreateOrReuse(zk, wn);
          XmlQueryNodeSequence afn = zk;
          zl = XmlQueryNodeSequence.CreateOrReuse(zl, wo);
          XmlQueryNodeSequence afo = zl;
          zm = XmlQueryNodeSequence.CreateOrReuse(zm, wp);
          XmlQueryNodeSequence afp = zm;
          zn = XmlQueryNodeSequence.CreateOrReuse(zn, wq);
          XmlQueryNodeSequence afq = zn;
          zo = XmlQueryNodeSequence.CreateOrReuse(zo, wr);
          XmlQueryNodeSequence afr = zo;
          zp = XmlQueryNodeSequence.CreateOrReuse(zp, ws);
          XmlQueryNodeSequence afs = zp;
          zq = XmlQueryNodeSequence.CreateOrReuse(zq, wt);
          XmlQueryNodeSequence aft = zq;
          zr = XmlQueryNodeSequence.CreateOrReuse(zr, wu);
          ConvertRowMidPrecedence(afb, afc, afd, afe, aff, afg, afh, afi, afj, afk, afl, afm, afn, afo, afp, afq, afr, afs, aft, zr);
          break;
        }
        case 7: {
          XmlQueryRuntime afu = t;
          XPathNavigator afv = by;
          zs = XmlQueryNodeSequence.CreateOrReuse(zs, @do);
          XmlQueryNodeSequence afw = zs;
          IList<XPathItem> afx = @if;
          zt = XmlQueryNodeSequence.CreateOrReuse(zt, @in);
          XmlQueryNodeSequence afy = zt;
          zu = XmlQueryNodeSequence.CreateOrReuse(zu, nr);
          XmlQueryNodeSequence afz = zu;
          zv = XmlQueryNodeSequence.CreateOrReuse(zv, on);
          XmlQueryNodeSequence aga = zv;
          zw = XmlQueryNodeSequence.CreateOrReuse(zw, @or);
          XmlQueryNodeSequence agb = zw;
          zx = XmlQueryNodeSequence.CreateOrReuse(zx, wn);
          XmlQueryNodeSequence agc = zx;
          zy = XmlQueryNodeSequence.CreateOrReuse(zy, wo);
          XmlQueryNodeSequence agd = zy;
          zz = XmlQueryNodeSequence.CreateOrReuse(zz, wp);
          XmlQueryNodeSequence age = zz;
          aaa = XmlQueryNodeSequence.CreateOrReuse(aaa, wq);
          XmlQueryNodeSequence agf = aaa;
          aab = XmlQueryNodeSequence.CreateOrReuse(aab, wr);
          XmlQueryNodeSequence agg = aab;
          aac = XmlQueryNodeSequence.CreateOrReuse(aac, ws);
          XmlQueryNodeSequence agh = aac;
          aad = XmlQueryNodeSequence.CreateOrReuse(aad, wt);
          XmlQueryNodeSequence agi = aad;
          aae = XmlQueryNodeSequence.CreateOrReuse(aae, wu);
          ConvertCellMidPrecedence(afu, afv, afw, afx, afy, afz, aga, agb, agc, agd, age, agf, agg, agh, agi, aae);
          break;
        }
        case 8: {
          XmlQueryRuntime agj = t;
          XPathNavigator agk = by;
          aaf = XmlQueryNodeSequence.CreateOrReuse(aaf, @do);
          XmlQueryNodeSequence agl = aaf;
          IList<XPathItem> agm = @if;
          aag = XmlQueryNodeSequence.CreateOrReuse(aag, @in);
          XmlQueryNodeSequence agn = aag;
          aah = XmlQueryNodeSequence.CreateOrReuse(aah, nr);
          XmlQueryNodeSequence ago = aah;
          aai = XmlQueryNodeSequence.CreateOrReuse(aai, on);
          XmlQueryNodeSequence agp = aai;
          aaj = XmlQueryNodeSequence.CreateOrReuse(aaj, @or);
          XmlQueryNodeSequence agq = aaj;
          aak = XmlQueryNodeSequence.CreateOrReuse(aak, wn);
          XmlQueryNodeSequence agr = aak;
          aal = XmlQueryNodeSequence.CreateOrReuse(aal, wo);
          XmlQueryNodeSequence ags = aal;
          aam = XmlQueryNodeSequence.CreateOrReuse(aam, wp);
          XmlQueryNodeSequence agt = aam;
          aan = XmlQueryNodeSequence.CreateOrReuse(aan, wq);
          XmlQueryNodeSequence agu = aan;
          aao = XmlQueryNodeSequence.CreateOrReuse(aao, wr);
          XmlQueryNodeSequence agv = aao;
          aap = XmlQueryNodeSequence.CreateOrReuse(aap, ws);
          XmlQueryNodeSequence agw = aap;
          aaq = XmlQueryNodeSequence.CreateOrReuse(aaq, wt);
          XmlQueryNodeSequence agx = aaq;
          aar = XmlQueryNodeSequence.CreateOrReuse(aar, wu);
          ConvertCellMidPrecedence(agj, agk, agl, agm, agn, ago, agp, agq, agr, ags, agt, agu, agv, agw, agx, aar);
          break;
        }
        case 9: {
          XmlQueryRuntime agy = t;
          XPathNavigator agz = by;
          // Only @do is forwarded to this rule, with one fixed atomic string item in the slot
          // after it.
          aas = XmlQueryNodeSequence.CreateOrReuse(aas, @do);
          XmlQueryNodeSequence aha = aas;
          aat = XmlQueryItemSequence.CreateOrReuse(aat, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          SkipSheetColumn(agy, agz, aha, aat);
          break;
        }
        case 10: {
          XmlQueryRuntime ahb = t;
          XPathNavigator ahc = by;
          // This rule gets @if and @in but not @do. nr, on and @or sit between two groups of fixed
          // atomic string items, and wn through wu follow. Nothing matches arguments by name, so
          // their order must follow ConvertRow's parameter order exactly.
          IList<XPathItem> ahd = @if;
          aau = XmlQueryNodeSequence.CreateOrReuse(aau, @in);
          XmlQueryNodeSequence ahe = aau;
          aav = XmlQueryItemSequence.CreateOrReuse(aav, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ahf = aav;
          aaw = XmlQueryNodeSequence.CreateOrReuse(aaw, nr);
          XmlQueryNodeSequence ahg = aaw;
          aax = XmlQueryNodeSequence.CreateOrReuse(aax, on);
          XmlQueryNodeSequence ahh = aax;
          aay = XmlQueryNodeSequence.CreateOrReuse(aay, @or);
          XmlQueryNodeSequence ahi = aay;
          aaz = XmlQueryItemSequence.CreateOrReuse(aaz, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ahj = aaz;
          aba = XmlQueryItemSequence.CreateOrReuse(aba, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ahk = aba;
          abb = XmlQueryItemSequence.CreateOrReuse(abb, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ahl = abb;
          abc = XmlQueryItemSequence.CreateOrReuse(abc, (XPathItem)XmlILStorageConverter.StringToAtomicValue("", 1, t));
          XmlQueryItemSequence ahm = abc;
          abd = XmlQueryNodeSequence.CreateOrReuse(abd, wn);
          XmlQueryNodeSequence ahn = abd;
          abe = XmlQueryNodeSequence.CreateOrReuse(abe, wo);
          XmlQueryNodeSequence aho = abe;
          abf = XmlQueryNodeSequence.CreateOrReuse(abf, wp);
          XmlQueryNodeSequence ahp = abf;
          abg = XmlQueryNodeSequence.CreateOrReuse(abg, wq);
          XmlQueryNodeSequence ahq = abg;
          abh = XmlQueryNodeSequence.CreateOrReuse(abh, wr);
          XmlQueryNodeSequence ahr = abh;
          abi = XmlQueryNodeSequence.CreateOrReuse(abi, ws);
          XmlQueryNodeSequence ahs = abi;
          abj = XmlQueryNodeSequence.CreateOrReuse(abj, wt);
          XmlQueryNodeSequence aht = abj;
          abk = XmlQueryNodeSequence.CreateOrReuse(abk, wu);
          ConvertRow(ahb, ahc, ahd, ahe, ahf, ahg, ahh, ahi, ahj, ahk, ahl, ahm, ahn, aho, ahp, ahq, ahr, ahs, aht, abk);
          break;
        }
        case 11: {
          XmlQueryRuntime ahu = t;
          XPathNavigator ahv = by;
          // Cases 11 and 12 send two element names to ConvertCellAndNext with identical argument lists. Any
          // difference in their output can only come from ConvertCellAndNext reading by itself.
          abl = XmlQueryNodeSequence.CreateOrReuse(abl, @do);
          XmlQueryNodeSequence ahw = abl;
          IList<XPathItem> ahx = @if;
          abm = XmlQueryNodeSequence.CreateOrReuse(abm, @in);
          XmlQueryNodeSequence ahy = abm;
          abn = XmlQueryNodeSequence.CreateOrReuse(abn, nr);
          XmlQueryNodeSequence ahz = abn;
          abo = XmlQueryNodeSequence.CreateOrReuse(abo, on);
          XmlQueryNodeSequence aia = abo;
          abp = XmlQueryNodeSequence.CreateOrReuse(abp, @or);
          XmlQueryNodeSequence aib = abp;
          abq = XmlQueryNodeSequence.CreateOrReuse(abq, wn);
          XmlQueryNodeSequence aic = abq;
          abr = XmlQueryNodeSequence.CreateOrReuse(abr, wo);
          XmlQueryNodeSequence aid = abr;
          abs = XmlQueryNodeSequence.CreateOrReuse(abs, wp);
          XmlQueryNodeSequence aie = abs;
          abt = XmlQueryNodeSequence.CreateOrReuse(abt, wq);
          XmlQueryNodeSequence aif = abt;
          abu = XmlQueryNodeSequence.CreateOrReuse(abu, wr);
          XmlQueryNodeSequence aig = abu;
          abv = XmlQueryNodeSequence.CreateOrReuse(abv, ws);
          XmlQueryNodeSequence aih = abv;
          abw = XmlQueryNodeSequence.CreateOrReuse(abw, wt);
          XmlQueryNodeSequence aii = abw;
          abx = XmlQueryNodeSequence.CreateOrReuse(abx, wu);
          ConvertCellAndNext(ahu, ahv, ahw, ahx, ahy, ahz, aia, aib, aic, aid, aie, aif, aig, aih, aii, abx);
          break;
        }
        case 12: {
          XmlQueryRuntime aij = t;
          XPathNavigator aik = by;
          aby = XmlQueryNodeSequence.CreateOrReuse(aby, @do);
          XmlQueryNodeSequence ail = aby;
          IList<XPathItem> aim = @if;
          abz = XmlQueryNodeSequence.CreateOrReuse(abz, @in);
          XmlQueryNodeSequence ain = abz;
          aca = XmlQueryNodeSequence.CreateOrReuse(aca, nr);
          XmlQueryNodeSequence aio = aca;
          acb = XmlQueryNodeSequence.CreateOrReuse(acb, on);
          XmlQueryNodeSequence aip = acb;
          acc = XmlQueryNodeSequence.CreateOrReuse(acc, @or);
          XmlQueryNodeSequence aiq = acc;
          acd = XmlQueryNodeSequence.CreateOrReuse(acd, wn);
          XmlQueryNodeSequence air = acd;
          ace = XmlQueryNodeSequence.CreateOrReuse(ace, wo);
          XmlQueryNodeSequence ais = ace;
          acf = XmlQueryNodeSequence.CreateOrReuse(acf, wp);
          XmlQueryNodeSequence ait = acf;
          acg = XmlQueryNodeSequence.CreateOrReuse(acg, wq);
          XmlQueryNodeSequence aiu = acg;
          ach = XmlQueryNodeSequence.CreateOrReuse(ach, wr);
          XmlQueryNodeSequence aiv = ach;
          aci = XmlQueryNodeSequence.CreateOrReuse(aci, ws);
          XmlQueryNodeSequence aiw = aci;
          acj = XmlQueryNodeSequence.CreateOrReuse(acj, wt);
          XmlQueryNodeSequence aix = acj;
          ack = XmlQueryNodeSequence.CreateOrReuse(ack, wu);
          ConvertCellAndNext(aij, aik, ail, aim, ain, aio, aip, aiq, air, ais, ait, aiu, aiv, aiw, aix, ack);
          break;
        }
        default: {
          // 508 sets bits 2 to 8 of the XPathNodeType values (Attribute through Comment). A zero
          // result therefore leaves only Root (0) and Element (1), and these nodes get their
          // children processed. For an element that no case matched, 1 << 1 = 2 and 2 & 508 = 0.
          // The & 31 keeps the shift count within the 32 bits of an int.
          if (((1 << ((int)by.NodeType & 31)) & 508) == 0) {
            acl.Create(by);
            while (acl.MoveNext()) {
              // ApplyTemplatesSheet receives only the runtime and the child, so none of this method's parameters
              // reach the children on this path, and each child has its rule chosen afresh. A node
              // with no children writes nothing here.
              ApplyTemplatesSheet(t, acl.Current);
            }
          }
          else if (((1 << ((int)by.NodeType & 31)) & 395) == 0) {
            // by.Value is the node's string value, and it is emitted as text content, not as
            // markup.
            wv.WriteString(by.Value);
          }
          break;
        }
      }
    }
}
