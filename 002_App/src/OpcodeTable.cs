/*
 * Builds a lookup table that maps an integer key, taken from each member of a MetadataSource
 * through ckbn(), to a Binding that pairs that member with a CacheSlot wrapping one callback. Each
 * CacheSlot is created at most once per CallbackCache slot: the ??= operator builds it the first
 * time and hands back the stored instance on later calls. Only the dictionary is rebuilt on each
 * call; the cached slots outlive it and are shared by every table built afterwards. The key, the
 * source member and the callback for an entry are all fixed by the single line that adds it, so
 * the table can only change through code edits.
 */
using System.Collections.Generic;

internal sealed partial class OpcodeTable
{
    /// <summary>
    /// Builds a new dictionary from source and returns it. There are 205 Add calls, one on each
    /// line, and each one reads the same source member twice: once to get its key and once to put
    /// it into the Binding. ckbn() is called once per entry, in line order. Every key must be
    /// distinct, because Dictionary.Add throws ArgumentException on a repeated key and ends the
    /// build. A CacheSlot stored by an earlier call to this method is reused rather than rebuilt,
    /// even when source is a different object.
    /// </summary>
    private static Dictionary<int, Binding> BuildBindings(MetadataSource source)
    {
#pragma warning disable format
        var golden = new Dictionary<int, Binding>(256);
        // Pattern for every entry: the key is source.alxc.ckbn(), and the value binds source.alxc
        // to the slot in CallbackCache.Slot44. On the first run Slot44 is null, so a CacheSlot is
        // built around fxsp, stored in Slot44 and passed to the Binding. On any later run Slot44
        // is already set, and that same CacheSlot object goes into the new Binding without fxsp
        // being wrapped again.
        golden.Add(source.alxc.ckbn(), new Binding(source.alxc, CallbackCache.Slot44 ??= new CacheSlot(fxsp)));
        // Example across two calls: call one with source A adds key A.alzv.ckbn() and sets Slot191
        // to a new CacheSlot around fxpb. Call two with source B adds key B.alzv.ckbn(), takes its
        // member from B, and reuses the Slot191 object from call one. The keys and members follow
        // the current source, but the callback slot is shared.
        golden.Add(source.alzv.ckbn(), new Binding(source.alzv, CallbackCache.Slot191 ??= new CacheSlot(fxpb)));
        golden.Add(source.alsv.ckbn(), new Binding(source.alsv, CallbackCache.Slot28 ??= new CacheSlot(fxnf)));
        golden.Add(source.alun.ckbn(), new Binding(source.alun, CallbackCache.Slot92 ??= new CacheSlot(fxqu)));
        golden.Add(source.alww.ckbn(), new Binding(source.alww, CallbackCache.Slot91 ??= new CacheSlot(fxnq)));
        golden.Add(source.alvy.ckbn(), new Binding(source.alvy, CallbackCache.Slot102 ??= new CacheSlot(fxqj)));
        golden.Add(source.aluy.ckbn(), new Binding(source.aluy, CallbackCache.Slot134 ??= new CacheSlot(fxtv)));
        golden.Add(source.alxb.ckbn(), new Binding(source.alxb, CallbackCache.Slot140 ??= new CacheSlot(fxmp)));
        golden.Add(source.alwz.ckbn(), new Binding(source.alwz, CallbackCache.Slot5 ??= new CacheSlot(fxtr)));
        golden.Add(source.alyt.ckbn(), new Binding(source.alyt, CallbackCache.Slot51 ??= new CacheSlot(fxsr)));
        golden.Add(source.alua.ckbn(), new Binding(source.alua, CallbackCache.Slot178 ??= new CacheSlot(fxrz)));
        golden.Add(source.alxp.ckbn(), new Binding(source.alxp, CallbackCache.Slot165 ??= new CacheSlot(fxrh)));
        golden.Add(source.alty.ckbn(), new Binding(source.alty, CallbackCache.Slot47 ??= new CacheSlot(fxsb)));
        golden.Add(source.alxg.ckbn(), new Binding(source.alxg, CallbackCache.Slot159 ??= new CacheSlot(fxsy)));
        golden.Add(source.alzo.ckbn(), new Binding(source.alzo, CallbackCache.Slot101 ??= new CacheSlot(fxpp)));
        golden.Add(source.alzp.ckbn(), new Binding(source.alzp, CallbackCache.Slot32 ??= new CacheSlot(fxrc)));
        golden.Add(source.alxx.ckbn(), new Binding(source.alxx, CallbackCache.Slot167 ??= new CacheSlot(fxqx)));
        golden.Add(source.alxy.ckbn(), new Binding(source.alxy, CallbackCache.Slot95 ??= new CacheSlot(fxnv)));
        golden.Add(source.alxw.ckbn(), new Binding(source.alxw, CallbackCache.Slot50 ??= new CacheSlot(fxse)));
        golden.Add(source.alvm.ckbn(), new Binding(source.alvm, CallbackCache.Slot26 ??= new CacheSlot(fxtz)));
        golden.Add(source.alss.ckbn(), new Binding(source.alss, CallbackCache.Slot55 ??= new CacheSlot(fxpy)));
        golden.Add(source.alzm.ckbn(), new Binding(source.alzm, CallbackCache.Slot184 ??= new CacheSlot(fxoz)));
        golden.Add(source.alvi.ckbn(), new Binding(source.alvi, CallbackCache.Slot45 ??= new CacheSlot(fxre)));
        golden.Add(source.alzx.ckbn(), new Binding(source.alzx, CallbackCache.Slot158 ??= new CacheSlot(fxpm)));
        golden.Add(source.altt.ckbn(), new Binding(source.altt, CallbackCache.Slot163 ??= new CacheSlot(fxqk)));
        golden.Add(source.alxd.ckbn(), new Binding(source.alxd, CallbackCache.Slot15 ??= new CacheSlot(fxuh)));
        golden.Add(source.alxn.ckbn(), new Binding(source.alxn, CallbackCache.Slot4 ??= new CacheSlot(fxtb)));
        golden.Add(source.alui.ckbn(), new Binding(source.alui, CallbackCache.Slot185 ??= new CacheSlot(fxpk)));
        golden.Add(source.alrz.ckbn(), new Binding(source.alrz, CallbackCache.Slot142 ??= new CacheSlot(fxqg)));
        golden.Add(source.alwd.ckbn(), new Binding(source.alwd, CallbackCache.Slot66 ??= new CacheSlot(fxox)));
        // C# evaluates the arguments from left to right. The key from ckbn() is therefore computed
        // before ??= runs, so if computing the key throws, the slot on this line is left as it
        // was.
        golden.Add(source.alwq.ckbn(), new Binding(source.alwq, CallbackCache.Slot155 ??= new CacheSlot(fxpa)));
        golden.Add(source.aluj.ckbn(), new Binding(source.aluj, CallbackCache.Slot125 ??= new CacheSlot(fxpe)));
        golden.Add(source.alxf.ckbn(), new Binding(source.alxf, CallbackCache.Slot70 ??= new CacheSlot(fxmw)));
        golden.Add(source.alxm.ckbn(), new Binding(source.alxm, CallbackCache.Slot109 ??= new CacheSlot(fxqa)));
        golden.Add(source.alsj.ckbn(), new Binding(source.alsj, CallbackCache.Slot35 ??= new CacheSlot(fxtk)));
        golden.Add(source.alxa.ckbn(), new Binding(source.alxa, CallbackCache.Slot136 ??= new CacheSlot(fxts)));
        golden.Add(source.altz.ckbn(), new Binding(source.altz, CallbackCache.Slot202 ??= new CacheSlot(fxoh)));
        golden.Add(source.alzb.ckbn(), new Binding(source.alzb, CallbackCache.Slot135 ??= new CacheSlot(fxug)));
        golden.Add(source.alxv.ckbn(), new Binding(source.alxv, CallbackCache.Slot61 ??= new CacheSlot(fxrq)));
        golden.Add(source.altl.ckbn(), new Binding(source.altl, CallbackCache.Slot146 ??= new CacheSlot(fxsa)));
        golden.Add(source.alry.ckbn(), new Binding(source.alry, CallbackCache.Slot34 ??= new CacheSlot(fxtp)));
        golden.Add(source.alxu.ckbn(), new Binding(source.alxu, CallbackCache.Slot16 ??= new CacheSlot(fxnx)));
        golden.Add(source.alsk.ckbn(), new Binding(source.alsk, CallbackCache.Slot149 ??= new CacheSlot(fxmo)));
        golden.Add(source.alux.ckbn(), new Binding(source.alux, CallbackCache.Slot29 ??= new CacheSlot(fxno)));
        golden.Add(source.alzh.ckbn(), new Binding(source.alzh, CallbackCache.Slot56 ??= new CacheSlot(fxoj)));
        golden.Add(source.alsq.ckbn(), new Binding(source.alsq, CallbackCache.Slot193 ??= new CacheSlot(fxoy)));
        golden.Add(source.alza.ckbn(), new Binding(source.alza, CallbackCache.Slot104 ??= new CacheSlot(fxoe)));
        golden.Add(source.alzd.ckbn(), new Binding(source.alzd, CallbackCache.Slot58 ??= new CacheSlot(fxth)));
        golden.Add(source.altu.ckbn(), new Binding(source.altu, CallbackCache.Slot186 ??= new CacheSlot(fxmx)));
        golden.Add(source.alxo.ckbn(), new Binding(source.alxo, CallbackCache.Slot117 ??= new CacheSlot(fxqn)));
        golden.Add(source.alzc.ckbn(), new Binding(source.alzc, CallbackCache.Slot38 ??= new CacheSlot(fxra)));
        golden.Add(source.alsd.ckbn(), new Binding(source.alsd, CallbackCache.Slot201 ??= new CacheSlot(fxue)));
        golden.Add(source.alxq.ckbn(), new Binding(source.alxq, CallbackCache.Slot87 ??= new CacheSlot(fxnc)));
        golden.Add(source.alxl.ckbn(), new Binding(source.alxl, CallbackCache.Slot19 ??= new CacheSlot(fxnb)));
        golden.Add(source.alyy.ckbn(), new Binding(source.alyy, CallbackCache.Slot145 ??= new CacheSlot(fxpg)));
        golden.Add(source.alum.ckbn(), new Binding(source.alum, CallbackCache.Slot162 ??= new CacheSlot(fxnd)));
        golden.Add(source.aluz.ckbn(), new Binding(source.aluz, CallbackCache.Slot175 ??= new CacheSlot(fxsq)));
        golden.Add(source.alub.ckbn(), new Binding(source.alub, CallbackCache.Slot98 ??= new CacheSlot(fxms)));
        golden.Add(source.aluc.ckbn(), new Binding(source.aluc, CallbackCache.Slot53 ??= new CacheSlot(fxuk)));
        golden.Add(source.alvb.ckbn(), new Binding(source.alvb, CallbackCache.Slot147 ??= new CacheSlot(fxon)));
        golden.Add(source.alwm.ckbn(), new Binding(source.alwm, CallbackCache.Slot21 ??= new CacheSlot(fxmq)));
        // The key and the Binding on each line must name the same source member, here amaa in both
        // places. If only one of the two is edited, the key of one member would look up a Binding
        // that holds a different member.
        golden.Add(source.amaa.ckbn(), new Binding(source.amaa, CallbackCache.Slot179 ??= new CacheSlot(fxtj)));
        golden.Add(source.alvc.ckbn(), new Binding(source.alvc, CallbackCache.Slot78 ??= new CacheSlot(fxnk)));
        golden.Add(source.alyi.ckbn(), new Binding(source.alyi, CallbackCache.Slot8 ??= new CacheSlot(fxqw)));
        golden.Add(source.altf.ckbn(), new Binding(source.altf, CallbackCache.Slot68 ??= new CacheSlot(fxri)));
        golden.Add(source.alyq.ckbn(), new Binding(source.alyq, CallbackCache.Slot156 ??= new CacheSlot(fxry)));
        golden.Add(source.alve.ckbn(), new Binding(source.alve, CallbackCache.Slot170 ??= new CacheSlot(fxoi)));
        golden.Add(source.alzi.ckbn(), new Binding(source.alzi, CallbackCache.Slot43 ??= new CacheSlot(fxub)));
        golden.Add(source.alyf.ckbn(), new Binding(source.alyf, CallbackCache.Slot169 ??= new CacheSlot(fxqe)));
        golden.Add(source.alta.ckbn(), new Binding(source.alta, CallbackCache.Slot94 ??= new CacheSlot(fxnn)));
        golden.Add(source.alxz.ckbn(), new Binding(source.alxz, CallbackCache.Slot60 ??= new CacheSlot(fxsx)));
        golden.Add(source.alsg.ckbn(), new Binding(source.alsg, CallbackCache.Slot23 ??= new CacheSlot(fxqc)));
        golden.Add(source.alwx.ckbn(), new Binding(source.alwx, CallbackCache.Slot173 ??= new CacheSlot(fxrr)));
        golden.Add(source.altw.ckbn(), new Binding(source.altw, CallbackCache.Slot157 ??= new CacheSlot(fxnj)));
        golden.Add(source.altk.ckbn(), new Binding(source.altk, CallbackCache.Slot181 ??= new CacheSlot(fxtt)));
        golden.Add(source.alyr.ckbn(), new Binding(source.alyr, CallbackCache.Slot151 ??= new CacheSlot(fxrm)));
        golden.Add(source.alsw.ckbn(), new Binding(source.alsw, CallbackCache.Slot30 ??= new CacheSlot(fxpi)));
        golden.Add(source.alud.ckbn(), new Binding(source.alud, CallbackCache.Slot77 ??= new CacheSlot(fxrp)));
        golden.Add(source.alxi.ckbn(), new Binding(source.alxi, CallbackCache.Slot76 ??= new CacheSlot(fxpq)));
        golden.Add(source.alzu.ckbn(), new Binding(source.alzu, CallbackCache.Slot128 ??= new CacheSlot(fxru)));
        golden.Add(source.alys.ckbn(), new Binding(source.alys, CallbackCache.Slot89 ??= new CacheSlot(fxmu)));
        golden.Add(source.alyh.ckbn(), new Binding(source.alyh, CallbackCache.Slot37 ??= new CacheSlot(fxqs)));
        golden.Add(source.alva.ckbn(), new Binding(source.alva, CallbackCache.Slot161 ??= new CacheSlot(fxnh)));
        golden.Add(source.alzq.ckbn(), new Binding(source.alzq, CallbackCache.Slot63 ??= new CacheSlot(fxof)));
        golden.Add(source.alyw.ckbn(), new Binding(source.alyw, CallbackCache.Slot93 ??= new CacheSlot(fxmz)));
        golden.Add(source.alvn.ckbn(), new Binding(source.alvn, CallbackCache.Slot17 ??= new CacheSlot(fxqb)));
        golden.Add(source.alxh.ckbn(), new Binding(source.alxh, CallbackCache.Slot99 ??= new CacheSlot(fxrf)));
        golden.Add(source.alts.ckbn(), new Binding(source.alts, CallbackCache.Slot9 ??= new CacheSlot(fxqh)));
        golden.Add(source.altj.ckbn(), new Binding(source.altj, CallbackCache.Slot97 ??= new CacheSlot(fxtg)));
        golden.Add(source.alwv.ckbn(), new Binding(source.alwv, CallbackCache.Slot80 ??= new CacheSlot(fxph)));
        // A duplicate key surfaces only inside Add, after the Binding and its slot have been
        // built. By then the slot on the failing line, and every slot on the lines above it, is
        // already stored in CallbackCache. The partly filled dictionary is local and is dropped,
        // but those slots stay set for the next call.
        golden.Add(source.alwa.ckbn(), new Binding(source.alwa, CallbackCache.Slot18 ??= new CacheSlot(fxta)));
        golden.Add(source.alyz.ckbn(), new Binding(source.alyz, CallbackCache.Slot120 ??= new CacheSlot(fxsc)));
        golden.Add(source.alsa.ckbn(), new Binding(source.alsa, CallbackCache.Slot11 ??= new CacheSlot(fxso)));
        golden.Add(source.alvt.ckbn(), new Binding(source.alvt, CallbackCache.Slot31 ??= new CacheSlot(fxpz)));
        golden.Add(source.alxr.ckbn(), new Binding(source.alxr, CallbackCache.Slot73 ??= new CacheSlot(fxok)));
        golden.Add(source.alvf.ckbn(), new Binding(source.alvf, CallbackCache.Slot203 ??= new CacheSlot(fxot)));
        golden.Add(source.alto.ckbn(), new Binding(source.alto, CallbackCache.Slot41 ??= new CacheSlot(fxsv)));
        golden.Add(source.alya.ckbn(), new Binding(source.alya, CallbackCache.Slot152 ??= new CacheSlot(fxpo)));
        golden.Add(source.alsi.ckbn(), new Binding(source.alsi, CallbackCache.Slot79 ??= new CacheSlot(fxsj)));
        golden.Add(source.alxk.ckbn(), new Binding(source.alxk, CallbackCache.Slot199 ??= new CacheSlot(fxqz)));
        golden.Add(source.alvq.ckbn(), new Binding(source.alvq, CallbackCache.Slot126 ??= new CacheSlot(fxog)));
        golden.Add(source.also.ckbn(), new Binding(source.also, CallbackCache.Slot174 ??= new CacheSlot(fxsm)));
        golden.Add(source.alwr.ckbn(), new Binding(source.alwr, CallbackCache.Slot139 ??= new CacheSlot(fxov)));
        golden.Add(source.alwe.ckbn(), new Binding(source.alwe, CallbackCache.Slot90 ??= new CacheSlot(fxom)));
        golden.Add(source.altr.ckbn(), new Binding(source.altr, CallbackCache.Slot85 ??= new CacheSlot(fxmv)));
        golden.Add(source.alvw.ckbn(), new Binding(source.alvw, CallbackCache.Slot81 ??= new CacheSlot(fxna)));
        golden.Add(source.alwh.ckbn(), new Binding(source.alwh, CallbackCache.Slot62 ??= new CacheSlot(fxpu)));
        golden.Add(source.alur.ckbn(), new Binding(source.alur, CallbackCache.Slot133 ??= new CacheSlot(fxuf)));
        golden.Add(source.alwg.ckbn(), new Binding(source.alwg, CallbackCache.Slot205 ??= new CacheSlot(fxqp)));
        golden.Add(source.alye.ckbn(), new Binding(source.alye, CallbackCache.Slot124 ??= new CacheSlot(fxoo)));
        golden.Add(source.alsb.ckbn(), new Binding(source.alsb, CallbackCache.Slot88 ??= new CacheSlot(fxnl)));
        golden.Add(source.altn.ckbn(), new Binding(source.altn, CallbackCache.Slot197 ??= new CacheSlot(fxui)));
        golden.Add(source.alzj.ckbn(), new Binding(source.alzj, CallbackCache.Slot108 ??= new CacheSlot(fxqd)));
        golden.Add(source.alsp.ckbn(), new Binding(source.alsp, CallbackCache.Slot57 ??= new CacheSlot(fxrj)));
        golden.Add(source.alsf.ckbn(), new Binding(source.alsf, CallbackCache.Slot198 ??= new CacheSlot(fxqt)));
        golden.Add(source.alvz.ckbn(), new Binding(source.alvz, CallbackCache.Slot10 ??= new CacheSlot(fxrt)));
        // Each slot field should hold one callback only. If the same SlotN appeared on a second
        // line, that later line would find it already set and would silently bind the first line's
        // callback instead of its own.
        golden.Add(source.amaf.ckbn(), new Binding(source.amaf, CallbackCache.Slot22 ??= new CacheSlot(fxmy)));
        golden.Add(source.alxs.ckbn(), new Binding(source.alxs, CallbackCache.Slot132 ??= new CacheSlot(fxrw)));
        golden.Add(source.alyb.ckbn(), new Binding(source.alyb, CallbackCache.Slot3 ??= new CacheSlot(fxtl)));
        golden.Add(source.alvv.ckbn(), new Binding(source.alvv, CallbackCache.Slot114 ??= new CacheSlot(fxow)));
        golden.Add(source.aluh.ckbn(), new Binding(source.aluh, CallbackCache.Slot116 ??= new CacheSlot(fxtu)));
        golden.Add(source.alyg.ckbn(), new Binding(source.alyg, CallbackCache.Slot24 ??= new CacheSlot(fxqq)));
        golden.Add(source.alyc.ckbn(), new Binding(source.alyc, CallbackCache.Slot176 ??= new CacheSlot(fxpn)));
        golden.Add(source.alyj.ckbn(), new Binding(source.alyj, CallbackCache.Slot100 ??= new CacheSlot(fxrg)));
        golden.Add(source.alvs.ckbn(), new Binding(source.alvs, CallbackCache.Slot153 ??= new CacheSlot(fxpd)));
        golden.Add(source.alyv.ckbn(), new Binding(source.alyv, CallbackCache.Slot110 ??= new CacheSlot(fxne)));
        golden.Add(source.alzs.ckbn(), new Binding(source.alzs, CallbackCache.Slot130 ??= new CacheSlot(fxrv)));
        golden.Add(source.alti.ckbn(), new Binding(source.alti, CallbackCache.Slot67 ??= new CacheSlot(fxop)));
        golden.Add(source.aluq.ckbn(), new Binding(source.aluq, CallbackCache.Slot49 ??= new CacheSlot(fxoc)));
        golden.Add(source.alte.ckbn(), new Binding(source.alte, CallbackCache.Slot196 ??= new CacheSlot(fxsk)));
        golden.Add(source.alvo.ckbn(), new Binding(source.alvo, CallbackCache.Slot160 ??= new CacheSlot(fxnz)));
        golden.Add(source.alvh.ckbn(), new Binding(source.alvh, CallbackCache.Slot183 ??= new CacheSlot(fxqo)));
        golden.Add(source.alsl.ckbn(), new Binding(source.alsl, CallbackCache.Slot82 ??= new CacheSlot(fxod)));
        golden.Add(source.alyo.ckbn(), new Binding(source.alyo, CallbackCache.Slot113 ??= new CacheSlot(fxnu)));
        golden.Add(source.alsy.ckbn(), new Binding(source.alsy, CallbackCache.Slot96 ??= new CacheSlot(fxtf)));
        golden.Add(source.alzg.ckbn(), new Binding(source.alzg, CallbackCache.Slot168 ??= new CacheSlot(fxrk)));
        golden.Add(source.alvu.ckbn(), new Binding(source.alvu, CallbackCache.Slot84 ??= new CacheSlot(fxou)));
        golden.Add(source.alxj.ckbn(), new Binding(source.alxj, CallbackCache.Slot33 ??= new CacheSlot(fxsg)));
        golden.Add(source.alwu.ckbn(), new Binding(source.alwu, CallbackCache.Slot118 ??= new CacheSlot(fxob)));
        golden.Add(source.alzf.ckbn(), new Binding(source.alzf, CallbackCache.Slot127 ??= new CacheSlot(fxuc)));
        // The order of the lines does not change what a finished table returns for a key. It only
        // decides which of two clashing entries throws, and which slots exist already if the build
        // stops part-way.
        golden.Add(source.altm.ckbn(), new Binding(source.altm, CallbackCache.Slot106 ??= new CacheSlot(fxuj)));
        golden.Add(source.alym.ckbn(), new Binding(source.alym, CallbackCache.Slot172 ??= new CacheSlot(fxpr)));
        golden.Add(source.alyn.ckbn(), new Binding(source.alyn, CallbackCache.Slot103 ??= new CacheSlot(fxro)));
        golden.Add(source.alzl.ckbn(), new Binding(source.alzl, CallbackCache.Slot188 ??= new CacheSlot(fxns)));
        golden.Add(source.alzy.ckbn(), new Binding(source.alzy, CallbackCache.Slot194 ??= new CacheSlot(fxpl)));
        golden.Add(source.aluo.ckbn(), new Binding(source.aluo, CallbackCache.Slot150 ??= new CacheSlot(fxqm)));
        golden.Add(source.alsh.ckbn(), new Binding(source.alsh, CallbackCache.Slot195 ??= new CacheSlot(fxtq)));
        golden.Add(source.altx.ckbn(), new Binding(source.altx, CallbackCache.Slot123 ??= new CacheSlot(fxqr)));
        golden.Add(source.alvx.ckbn(), new Binding(source.alvx, CallbackCache.Slot20 ??= new CacheSlot(fxnr)));
        golden.Add(source.alyd.ckbn(), new Binding(source.alyd, CallbackCache.Slot42 ??= new CacheSlot(fxto)));
        golden.Add(source.alvj.ckbn(), new Binding(source.alvj, CallbackCache.Slot48 ??= new CacheSlot(fxnt)));
        golden.Add(source.alzk.ckbn(), new Binding(source.alzk, CallbackCache.Slot83 ??= new CacheSlot(fxpc)));
        golden.Add(source.alsc.ckbn(), new Binding(source.alsc, CallbackCache.Slot166 ??= new CacheSlot(fxtm)));
        golden.Add(source.alsu.ckbn(), new Binding(source.alsu, CallbackCache.Slot131 ??= new CacheSlot(fxqv)));
        golden.Add(source.alsm.ckbn(), new Binding(source.alsm, CallbackCache.Slot27 ??= new CacheSlot(fxpf)));
        golden.Add(source.alwi.ckbn(), new Binding(source.alwi, CallbackCache.Slot105 ??= new CacheSlot(fxti)));
        golden.Add(source.altc.ckbn(), new Binding(source.altc, CallbackCache.Slot75 ??= new CacheSlot(fxoq)));
        golden.Add(source.alxt.ckbn(), new Binding(source.alxt, CallbackCache.Slot71 ??= new CacheSlot(fxny)));
        golden.Add(source.alwf.ckbn(), new Binding(source.alwf, CallbackCache.Slot39 ??= new CacheSlot(fxrb)));
        golden.Add(source.altd.ckbn(), new Binding(source.altd, CallbackCache.Slot74 ??= new CacheSlot(fxnw)));
        golden.Add(source.alst.ckbn(), new Binding(source.alst, CallbackCache.Slot204 ??= new CacheSlot(fxtw)));
        golden.Add(source.alsx.ckbn(), new Binding(source.alsx, CallbackCache.Slot115 ??= new CacheSlot(fxsn)));
        // To add an entry, use a new source member for both the key and the Binding, give it a
        // SlotN that no other line uses, and name its callback in new CacheSlot(...). Its key must
        // not equal any existing ckbn() result.
        golden.Add(source.amab.ckbn(), new Binding(source.amab, CallbackCache.Slot107 ??= new CacheSlot(fxsh)));
        golden.Add(source.alut.ckbn(), new Binding(source.alut, CallbackCache.Slot189 ??= new CacheSlot(fxmr)));
        golden.Add(source.alup.ckbn(), new Binding(source.alup, CallbackCache.Slot164 ??= new CacheSlot(fxpt)));
        golden.Add(source.aluv.ckbn(), new Binding(source.aluv, CallbackCache.Slot119 ??= new CacheSlot(fxng)));
        golden.Add(source.alyl.ckbn(), new Binding(source.alyl, CallbackCache.Slot36 ??= new CacheSlot(fxua)));
        golden.Add(source.alue.ckbn(), new Binding(source.alue, CallbackCache.Slot111 ??= new CacheSlot(fxtn)));
        golden.Add(source.alvk.ckbn(), new Binding(source.alvk, CallbackCache.Slot40 ??= new CacheSlot(fxpj)));
        golden.Add(source.alsn.ckbn(), new Binding(source.alsn, CallbackCache.Slot171 ??= new CacheSlot(fxtx)));
        golden.Add(source.altq.ckbn(), new Binding(source.altq, CallbackCache.Slot190 ??= new CacheSlot(fxql)));
        golden.Add(source.altv.ckbn(), new Binding(source.altv, CallbackCache.Slot6 ??= new CacheSlot(fxnm)));
        golden.Add(source.alse.ckbn(), new Binding(source.alse, CallbackCache.Slot137 ??= new CacheSlot(fxst)));
        golden.Add(source.altg.ckbn(), new Binding(source.altg, CallbackCache.Slot59 ??= new CacheSlot(fxsu)));
        golden.Add(source.alzn.ckbn(), new Binding(source.alzn, CallbackCache.Slot25 ??= new CacheSlot(fxtc)));
        golden.Add(source.alvg.ckbn(), new Binding(source.alvg, CallbackCache.Slot177 ??= new CacheSlot(fxoa)));
        golden.Add(source.alyu.ckbn(), new Binding(source.alyu, CallbackCache.Slot187 ??= new CacheSlot(fxol)));
        golden.Add(source.alvp.ckbn(), new Binding(source.alvp, CallbackCache.Slot72 ??= new CacheSlot(fxrn)));
        golden.Add(source.alze.ckbn(), new Binding(source.alze, CallbackCache.Slot86 ??= new CacheSlot(fxos)));
        golden.Add(source.alvl.ckbn(), new Binding(source.alvl, CallbackCache.Slot65 ??= new CacheSlot(fxpw)));
        golden.Add(source.alth.ckbn(), new Binding(source.alth, CallbackCache.Slot122 ??= new CacheSlot(fxsw)));
        golden.Add(source.alzw.ckbn(), new Binding(source.alzw, CallbackCache.Slot64 ??= new CacheSlot(fxrx)));
        golden.Add(source.aluk.ckbn(), new Binding(source.aluk, CallbackCache.Slot129 ??= new CacheSlot(fxpv)));
        golden.Add(source.alwb.ckbn(), new Binding(source.alwb, CallbackCache.Slot182 ??= new CacheSlot(fxsl)));
        golden.Add(source.aluu.ckbn(), new Binding(source.aluu, CallbackCache.Slot46 ??= new CacheSlot(fxqf)));
        golden.Add(source.alvr.ckbn(), new Binding(source.alvr, CallbackCache.Slot192 ??= new CacheSlot(fxty)));
        golden.Add(source.alxe.ckbn(), new Binding(source.alxe, CallbackCache.Slot112 ??= new CacheSlot(fxte)));
        golden.Add(source.alzt.ckbn(), new Binding(source.alzt, CallbackCache.Slot180 ??= new CacheSlot(fxsd)));
        golden.Add(source.alvd.ckbn(), new Binding(source.alvd, CallbackCache.Slot7 ??= new CacheSlot(fxpx)));
        golden.Add(source.alwj.ckbn(), new Binding(source.alwj, CallbackCache.Slot200 ??= new CacheSlot(fxsz)));
        golden.Add(source.alwt.ckbn(), new Binding(source.alwt, CallbackCache.Slot14 ??= new CacheSlot(fxni)));
        golden.Add(source.alzz.ckbn(), new Binding(source.alzz, CallbackCache.Slot13 ??= new CacheSlot(fxsf)));
        golden.Add(source.alyk.ckbn(), new Binding(source.alyk, CallbackCache.Slot148 ??= new CacheSlot(fxsi)));
        golden.Add(source.altp.ckbn(), new Binding(source.altp, CallbackCache.Slot138 ??= new CacheSlot(fxrd)));
        golden.Add(source.alyp.ckbn(), new Binding(source.alyp, CallbackCache.Slot141 ??= new CacheSlot(fxss)));
        // ??= reads the slot and then writes it without any lock. If two threads run this method
        // at the same moment for the first time, both could build a CacheSlot for the same slot,
        // and the Bindings each one returned would hold different objects.
        golden.Add(source.amad.ckbn(), new Binding(source.amad, CallbackCache.Slot144 ??= new CacheSlot(fxmt)));
        golden.Add(source.aluw.ckbn(), new Binding(source.aluw, CallbackCache.Slot52 ??= new CacheSlot(fxud)));
        golden.Add(source.alug.ckbn(), new Binding(source.alug, CallbackCache.Slot12 ??= new CacheSlot(fxtd)));
        golden.Add(source.alwp.ckbn(), new Binding(source.alwp, CallbackCache.Slot54 ??= new CacheSlot(fxqi)));
        golden.Add(source.alus.ckbn(), new Binding(source.alus, CallbackCache.Slot154 ??= new CacheSlot(fxnp)));
        golden.Add(source.alyx.ckbn(), new Binding(source.alyx, CallbackCache.Slot143 ??= new CacheSlot(fxqy)));
        golden.Add(source.alwk.ckbn(), new Binding(source.alwk, CallbackCache.Slot121 ??= new CacheSlot(fxrs)));
        // The slot numbers do not follow the order of the lines: this line uses Slot2, the next
        // line but one uses Slot1, and Slot205 appears much earlier. A slot number only ties an
        // entry to its cache field and is not a position in the table.
        golden.Add(source.amae.ckbn(), new Binding(source.amae, CallbackCache.Slot2 ??= new CacheSlot(fxor)));
        golden.Add(source.alwy.ckbn(), new Binding(source.alwy, CallbackCache.Slot69 ??= new CacheSlot(fxrl)));
        // This is the last entry. Once it has been added, the dictionary holds all 205 key–Binding
        // pairs, unless an earlier Add has thrown.
        golden.Add(source.alwc.ckbn(), new Binding(source.alwc, CallbackCache.Slot1 ??= new CacheSlot(fxps)));
#pragma warning restore format
        // Every call returns a newly allocated dictionary that the caller owns. The CacheSlot
        // objects inside its Bindings are the same ones held by CallbackCache and by tables built
        // earlier.
        return golden;
    }
}
