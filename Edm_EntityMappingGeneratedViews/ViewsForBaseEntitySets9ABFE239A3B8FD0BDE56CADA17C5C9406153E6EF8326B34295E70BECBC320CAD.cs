/*
 * Supplies Entity Framework with ready-made Entity SQL views that link the conceptual container
 * MileLioEntities to the store container MileLioModelStoreContainer, so the framework can read them
 * instead of deriving them from the mapping when the metadata is first used. The constructor sets
 * the two container names, two hashes and the view count. The framework compares those hashes with
 * ones it computes from the loaded mapping and from the views themselves, then calls GetViewAt
 * once for each index from 0 to ViewCount minus one. GetViewAt hands each index to exactly one
 * GetViewN method, and each of those returns a pair: the key names a store entity set, and the
 * value is the Entity SQL that builds that set's rows from conceptual entities. Apart from the
 * constructor's values nothing is shared, so the view methods need no particular call order.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Mapping;
namespace Edm_EntityMappingGeneratedViews {
    using System.Collections.Generic;
    
    public sealed partial class ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD : System.Data.Mapping.EntityViewContainer {
        /// <summary>
        /// Fills in the five properties that the base EntityViewContainer exposes. They are the
        /// only state the object carries, and they are set before the framework can call GetViewAt,
        /// so no view method depends on anything but its own constants.
        /// </summary>
        public ViewsForBaseEntitySets9ABFE239A3B8FD0BDE56CADA17C5C9406153E6EF8326B34295E70BECBC320CAD() {
            // Pairs this view set with the conceptual entity container of that name. The same name
            // prefixes every FROM clause below, for example MileLioEntities.AdelantoSueldoSet, so
            // every view reads its entities from this container.
            this.EdmEntityContainerName = "MileLioEntities";
            // Names the store container whose entity sets the views produce. Every key returned by
            // a GetViewN begins with this name and a dot, as in
            // MileLioModelStoreContainer.Adelanto_Sueldo, and the framework resolves that key to a
            // store entity set inside this container.
            this.StoreEntityContainerName = "MileLioModelStoreContainer";
            // Entity Framework computes a hash over the mapping closure it has actually loaded
            // (conceptual model, store model and the mapping between them) and compares it with
            // this string. If they differ, it refuses these views and raises a mapping error
            // instead of using them. Any change to the model or mapping therefore means producing
            // this whole class again, not hand-editing one view; the string carries no meaning
            // beyond that comparison.
            this.HashOverMappingClosure = "422a332b7371ea0626154dbe17b781ed4e155c39fd3810271ddf2cd0dccf93b7";
            // Checked against a hash the framework computes from the key and SQL text of every
            // pair GetViewAt returns. Even a whitespace change inside one of the verbatim strings
            // below therefore causes the whole set to be rejected when the views are loaded, so
            // the view text and this value have to change together.
            this.HashOverAllExtentViews = "0d6b5da451629cccb0d6e542c46b0d91443afe543539c9a6b2bef34f04d797f9";
            // Tells the base class how many indices to request: it asks GetViewAt for 0, 1, and so
            // on up to ViewCount - 1, here 0 through 476. The count matches the last branch in
            // GetViewAt (index 476), so a full walk reaches every branch exactly once. A count
            // above 477 would drive the walk into the exception at the end of GetViewAt, and a
            // lower one would leave the highest-numbered views unread.
            this.ViewCount = 477;
        }
        
        /// <summary>
        /// Resolves an index by testing it against the constants 0, 1, 2 and onward in order,
        /// returning from the first branch that matches. A request for index k therefore makes k +
        /// 1 comparisons before its GetViewN runs, and an index with no branch makes all 477 and
        /// then throws. Each branch calls a different method and only one runs per call, so the
        /// order of the tests affects cost, never which pair comes back.
        /// </summary>
        protected override System.Collections.Generic.KeyValuePair<string, string> GetViewAt(int index) {
            // GetViewAt(0) matches on the first test and returns the Adelanto_Sueldo view from
            // GetView0, keyed MileLioModelStoreContainer.Adelanto_Sueldo.
            if ((index == 0)) {
                // Returning here ends the call, so for index 0 none of the remaining 476 tests is
                // evaluated and no other GetViewN runs.
                return this.GetView0();
            }
            // GetViewAt(1) fails the test for 0 and matches here on the second comparison,
            // yielding the Area view from GetView1, keyed MileLioModelStoreContainer.Area.
            if ((index == 1)) {
                return this.GetView1();
            }
            // In this branch and every one after it, the constant equals the numeric suffix of the
            // method called, so the view for index n is always in GetView followed by n. The
            // constants run without gaps from 0 to 476, which is what lets ViewCount alone
            // describe the range the base class may request.
            if ((index == 2)) {
                return this.GetView2();
            }
            if ((index == 3)) {
                return this.GetView3();
            }
            if ((index == 4)) {
                return this.GetView4();
            }
            if ((index == 5)) {
                return this.GetView5();
            }
            if ((index == 6)) {
                return this.GetView6();
            }
            if ((index == 7)) {
                return this.GetView7();
            }
            if ((index == 8)) {
                return this.GetView8();
            }
            if ((index == 9)) {
                return this.GetView9();
            }
            if ((index == 10)) {
                return this.GetView10();
            }
            if ((index == 11)) {
                return this.GetView11();
            }
            if ((index == 12)) {
                return this.GetView12();
            }
            if ((index == 13)) {
                return this.GetView13();
            }
            if ((index == 14)) {
                return this.GetView14();
            }
            if ((index == 15)) {
                return this.GetView15();
            }
            if ((index == 16)) {
                return this.GetView16();
            }
            if ((index == 17)) {
                return this.GetView17();
            }
            if ((index == 18)) {
                return this.GetView18();
            }
            if ((index == 19)) {
                return this.GetView19();
            }
            if ((index == 20)) {
                return this.GetView20();
            }
            if ((index == 21)) {
                return this.GetView21();
            }
            if ((index == 22)) {
                return this.GetView22();
            }
            if ((index == 23)) {
                return this.GetView23();
            }
            if ((index == 24)) {
                return this.GetView24();
            }
            if ((index == 25)) {
                return this.GetView25();
            }
            if ((index == 26)) {
                return this.GetView26();
            }
            if ((index == 27)) {
                return this.GetView27();
            }
            if ((index == 28)) {
                return this.GetView28();
            }
            if ((index == 29)) {
                return this.GetView29();
            }
            if ((index == 30)) {
                return this.GetView30();
            }
            if ((index == 31)) {
                return this.GetView31();
            }
            if ((index == 32)) {
                return this.GetView32();
            }
            if ((index == 33)) {
                return this.GetView33();
            }
            if ((index == 34)) {
                return this.GetView34();
            }
            if ((index == 35)) {
                return this.GetView35();
            }
            if ((index == 36)) {
                return this.GetView36();
            }
            if ((index == 37)) {
                return this.GetView37();
            }
            if ((index == 38)) {
                return this.GetView38();
            }
            if ((index == 39)) {
                return this.GetView39();
            }
            if ((index == 40)) {
                return this.GetView40();
            }
            if ((index == 41)) {
                return this.GetView41();
            }
            if ((index == 42)) {
                return this.GetView42();
            }
            if ((index == 43)) {
                return this.GetView43();
            }
            if ((index == 44)) {
                return this.GetView44();
            }
            if ((index == 45)) {
                return this.GetView45();
            }
            if ((index == 46)) {
                return this.GetView46();
            }
            if ((index == 47)) {
                return this.GetView47();
            }
            if ((index == 48)) {
                return this.GetView48();
            }
            if ((index == 49)) {
                return this.GetView49();
            }
            if ((index == 50)) {
                return this.GetView50();
            }
            if ((index == 51)) {
                return this.GetView51();
            }
            if ((index == 52)) {
                return this.GetView52();
            }
            if ((index == 53)) {
                return this.GetView53();
            }
            if ((index == 54)) {
                return this.GetView54();
            }
            if ((index == 55)) {
                return this.GetView55();
            }
            if ((index == 56)) {
                return this.GetView56();
            }
            if ((index == 57)) {
                return this.GetView57();
            }
            if ((index == 58)) {
                return this.GetView58();
            }
            if ((index == 59)) {
                return this.GetView59();
            }
            if ((index == 60)) {
                return this.GetView60();
            }
            if ((index == 61)) {
                return this.GetView61();
            }
            if ((index == 62)) {
                return this.GetView62();
            }
            if ((index == 63)) {
                return this.GetView63();
            }
            if ((index == 64)) {
                return this.GetView64();
            }
            if ((index == 65)) {
                return this.GetView65();
            }
            if ((index == 66)) {
                return this.GetView66();
            }
            if ((index == 67)) {
                return this.GetView67();
            }
            if ((index == 68)) {
                return this.GetView68();
            }
            if ((index == 69)) {
                return this.GetView69();
            }
            if ((index == 70)) {
                return this.GetView70();
            }
            if ((index == 71)) {
                return this.GetView71();
            }
            if ((index == 72)) {
                return this.GetView72();
            }
            if ((index == 73)) {
                return this.GetView73();
            }
            if ((index == 74)) {
                return this.GetView74();
            }
            if ((index == 75)) {
                return this.GetView75();
            }
            if ((index == 76)) {
                return this.GetView76();
            }
            if ((index == 77)) {
                return this.GetView77();
            }
            if ((index == 78)) {
                return this.GetView78();
            }
            if ((index == 79)) {
                return this.GetView79();
            }
            if ((index == 80)) {
                return this.GetView80();
            }
            if ((index == 81)) {
                return this.GetView81();
            }
            if ((index == 82)) {
                return this.GetView82();
            }
            if ((index == 83)) {
                return this.GetView83();
            }
            if ((index == 84)) {
                return this.GetView84();
            }
            if ((index == 85)) {
                return this.GetView85();
            }
            if ((index == 86)) {
                return this.GetView86();
            }
            if ((index == 87)) {
                return this.GetView87();
            }
            if ((index == 88)) {
                return this.GetView88();
            }
            if ((index == 89)) {
                return this.GetView89();
            }
            if ((index == 90)) {
                return this.GetView90();
            }
            if ((index == 91)) {
                return this.GetView91();
            }
            if ((index == 92)) {
                return this.GetView92();
            }
            if ((index == 93)) {
                return this.GetView93();
            }
            if ((index == 94)) {
                return this.GetView94();
            }
            if ((index == 95)) {
                return this.GetView95();
            }
            if ((index == 96)) {
                return this.GetView96();
            }
            if ((index == 97)) {
                return this.GetView97();
            }
            if ((index == 98)) {
                return this.GetView98();
            }
            if ((index == 99)) {
                return this.GetView99();
            }
            // Index 100 is reached only after the 100 smaller constants have failed, 101
            // comparisons in all; each step down this chain adds one comparison to the cost of a
            // lookup.
            if ((index == 100)) {
                return this.GetView100();
            }
            if ((index == 101)) {
                return this.GetView101();
            }
            if ((index == 102)) {
                return this.GetView102();
            }
            if ((index == 103)) {
                return this.GetView103();
            }
            if ((index == 104)) {
                return this.GetView104();
            }
            if ((index == 105)) {
                return this.GetView105();
            }
            if ((index == 106)) {
                return this.GetView106();
            }
            if ((index == 107)) {
                return this.GetView107();
            }
            if ((index == 108)) {
                return this.GetView108();
            }
            if ((index == 109)) {
                return this.GetView109();
            }
            if ((index == 110)) {
                return this.GetView110();
            }
            if ((index == 111)) {
                return this.GetView111();
            }
            if ((index == 112)) {
                return this.GetView112();
            }
            if ((index == 113)) {
                return this.GetView113();
            }
            if ((index == 114)) {
                return this.GetView114();
            }
            if ((index == 115)) {
                return this.GetView115();
            }
            if ((index == 116)) {
                return this.GetView116();
            }
            if ((index == 117)) {
                return this.GetView117();
            }
            if ((index == 118)) {
                return this.GetView118();
            }
            if ((index == 119)) {
                return this.GetView119();
            }
            if ((index == 120)) {
                return this.GetView120();
            }
            if ((index == 121)) {
                return this.GetView121();
            }
            if ((index == 122)) {
                return this.GetView122();
            }
            if ((index == 123)) {
                return this.GetView123();
            }
            if ((index == 124)) {
                return this.GetView124();
            }
            if ((index == 125)) {
                return this.GetView125();
            }
            if ((index == 126)) {
                return this.GetView126();
            }
            if ((index == 127)) {
                return this.GetView127();
            }
            if ((index == 128)) {
                return this.GetView128();
            }
            if ((index == 129)) {
                return this.GetView129();
            }
            if ((index == 130)) {
                return this.GetView130();
            }
            if ((index == 131)) {
                return this.GetView131();
            }
            if ((index == 132)) {
                return this.GetView132();
            }
            if ((index == 133)) {
                return this.GetView133();
            }
            if ((index == 134)) {
                return this.GetView134();
            }
            if ((index == 135)) {
                return this.GetView135();
            }
            if ((index == 136)) {
                return this.GetView136();
            }
            if ((index == 137)) {
                return this.GetView137();
            }
            if ((index == 138)) {
                return this.GetView138();
            }
            if ((index == 139)) {
                return this.GetView139();
            }
            if ((index == 140)) {
                return this.GetView140();
            }
            if ((index == 141)) {
                return this.GetView141();
            }
            if ((index == 142)) {
                return this.GetView142();
            }
            if ((index == 143)) {
                return this.GetView143();
            }
            if ((index == 144)) {
                return this.GetView144();
            }
            if ((index == 145)) {
                return this.GetView145();
            }
            if ((index == 146)) {
                return this.GetView146();
            }
            if ((index == 147)) {
                return this.GetView147();
            }
            if ((index == 148)) {
                return this.GetView148();
            }
            if ((index == 149)) {
                return this.GetView149();
            }
            if ((index == 150)) {
                return this.GetView150();
            }
            if ((index == 151)) {
                return this.GetView151();
            }
            if ((index == 152)) {
                return this.GetView152();
            }
            if ((index == 153)) {
                return this.GetView153();
            }
            if ((index == 154)) {
                return this.GetView154();
            }
            if ((index == 155)) {
                return this.GetView155();
            }
            if ((index == 156)) {
                return this.GetView156();
            }
            if ((index == 157)) {
                return this.GetView157();
            }
            if ((index == 158)) {
                return this.GetView158();
            }
            if ((index == 159)) {
                return this.GetView159();
            }
            if ((index == 160)) {
                return this.GetView160();
            }
            if ((index == 161)) {
                return this.GetView161();
            }
            if ((index == 162)) {
                return this.GetView162();
            }
            if ((index == 163)) {
                return this.GetView163();
            }
            if ((index == 164)) {
                return this.GetView164();
            }
            if ((index == 165)) {
                return this.GetView165();
            }
            if ((index == 166)) {
                return this.GetView166();
            }
            if ((index == 167)) {
                return this.GetView167();
            }
            if ((index == 168)) {
                return this.GetView168();
            }
            if ((index == 169)) {
                return this.GetView169();
            }
            if ((index == 170)) {
                return this.GetView170();
            }
            if ((index == 171)) {
                return this.GetView171();
            }
            if ((index == 172)) {
                return this.GetView172();
            }
            if ((index == 173)) {
                return this.GetView173();
            }
            if ((index == 174)) {
                return this.GetView174();
            }
            if ((index == 175)) {
                return this.GetView175();
            }
            if ((index == 176)) {
                return this.GetView176();
            }
            if ((index == 177)) {
                return this.GetView177();
            }
            if ((index == 178)) {
                return this.GetView178();
            }
            if ((index == 179)) {
                return this.GetView179();
            }
            if ((index == 180)) {
                return this.GetView180();
            }
            if ((index == 181)) {
                return this.GetView181();
            }
            if ((index == 182)) {
                return this.GetView182();
            }
            if ((index == 183)) {
                return this.GetView183();
            }
            if ((index == 184)) {
                return this.GetView184();
            }
            if ((index == 185)) {
                return this.GetView185();
            }
            if ((index == 186)) {
                return this.GetView186();
            }
            if ((index == 187)) {
                return this.GetView187();
            }
            if ((index == 188)) {
                return this.GetView188();
            }
            if ((index == 189)) {
                return this.GetView189();
            }
            if ((index == 190)) {
                return this.GetView190();
            }
            if ((index == 191)) {
                return this.GetView191();
            }
            if ((index == 192)) {
                return this.GetView192();
            }
            if ((index == 193)) {
                return this.GetView193();
            }
            if ((index == 194)) {
                return this.GetView194();
            }
            if ((index == 195)) {
                return this.GetView195();
            }
            if ((index == 196)) {
                return this.GetView196();
            }
            if ((index == 197)) {
                return this.GetView197();
            }
            if ((index == 198)) {
                return this.GetView198();
            }
            if ((index == 199)) {
                return this.GetView199();
            }
            if ((index == 200)) {
                return this.GetView200();
            }
            if ((index == 201)) {
                return this.GetView201();
            }
            if ((index == 202)) {
                return this.GetView202();
            }
            if ((index == 203)) {
                return this.GetView203();
            }
            if ((index == 204)) {
                return this.GetView204();
            }
            if ((index == 205)) {
                return this.GetView205();
            }
            if ((index == 206)) {
                return this.GetView206();
            }
            if ((index == 207)) {
                return this.GetView207();
            }
            if ((index == 208)) {
                return this.GetView208();
            }
            if ((index == 209)) {
                return this.GetView209();
            }
            if ((index == 210)) {
                return this.GetView210();
            }
            if ((index == 211)) {
                return this.GetView211();
            }
            if ((index == 212)) {
                return this.GetView212();
            }
            if ((index == 213)) {
                return this.GetView213();
            }
            if ((index == 214)) {
                return this.GetView214();
            }
            if ((index == 215)) {
                return this.GetView215();
            }
            if ((index == 216)) {
                return this.GetView216();
            }
            if ((index == 217)) {
                return this.GetView217();
            }
            if ((index == 218)) {
                return this.GetView218();
            }
            if ((index == 219)) {
                return this.GetView219();
            }
            if ((index == 220)) {
                return this.GetView220();
            }
            if ((index == 221)) {
                return this.GetView221();
            }
            if ((index == 222)) {
                return this.GetView222();
            }
            if ((index == 223)) {
                return this.GetView223();
            }
            if ((index == 224)) {
                return this.GetView224();
            }
            if ((index == 225)) {
                return this.GetView225();
            }
            if ((index == 226)) {
                return this.GetView226();
            }
            if ((index == 227)) {
                return this.GetView227();
            }
            if ((index == 228)) {
                return this.GetView228();
            }
            if ((index == 229)) {
                return this.GetView229();
            }
            if ((index == 230)) {
                return this.GetView230();
            }
            if ((index == 231)) {
                return this.GetView231();
            }
            if ((index == 232)) {
                return this.GetView232();
            }
            if ((index == 233)) {
                return this.GetView233();
            }
            if ((index == 234)) {
                return this.GetView234();
            }
            if ((index == 235)) {
                return this.GetView235();
            }
            if ((index == 236)) {
                return this.GetView236();
            }
            if ((index == 237)) {
                return this.GetView237();
            }
            // Index 238 is the middle of 0..476 and is matched on the 239th comparison. That
            // equals the average cost per call over a full walk: 1 + 2 + ... + 477 = 477 × 478 / 2
            // = 114,003 comparisons, divided by 477 calls, gives 239.
            if ((index == 238)) {
                return this.GetView238();
            }
            if ((index == 239)) {
                return this.GetView239();
            }
            if ((index == 240)) {
                return this.GetView240();
            }
            if ((index == 241)) {
                return this.GetView241();
            }
            if ((index == 242)) {
                return this.GetView242();
            }
            if ((index == 243)) {
                return this.GetView243();
            }
            if ((index == 244)) {
                return this.GetView244();
            }
            if ((index == 245)) {
                return this.GetView245();
            }
            if ((index == 246)) {
                return this.GetView246();
            }
            if ((index == 247)) {
                return this.GetView247();
            }
            if ((index == 248)) {
                return this.GetView248();
            }
            if ((index == 249)) {
                return this.GetView249();
            }
            if ((index == 250)) {
                return this.GetView250();
            }
            if ((index == 251)) {
                return this.GetView251();
            }
            if ((index == 252)) {
                return this.GetView252();
            }
            if ((index == 253)) {
                return this.GetView253();
            }
            if ((index == 254)) {
                return this.GetView254();
            }
            if ((index == 255)) {
                return this.GetView255();
            }
            if ((index == 256)) {
                return this.GetView256();
            }
            if ((index == 257)) {
                return this.GetView257();
            }
            if ((index == 258)) {
                return this.GetView258();
            }
            if ((index == 259)) {
                return this.GetView259();
            }
            if ((index == 260)) {
                return this.GetView260();
            }
            if ((index == 261)) {
                return this.GetView261();
            }
            if ((index == 262)) {
                return this.GetView262();
            }
            if ((index == 263)) {
                return this.GetView263();
            }
            if ((index == 264)) {
                return this.GetView264();
            }
            if ((index == 265)) {
                return this.GetView265();
            }
            if ((index == 266)) {
                return this.GetView266();
            }
            if ((index == 267)) {
                return this.GetView267();
            }
            if ((index == 268)) {
                return this.GetView268();
            }
            if ((index == 269)) {
                return this.GetView269();
            }
            if ((index == 270)) {
                return this.GetView270();
            }
            if ((index == 271)) {
                return this.GetView271();
            }
            if ((index == 272)) {
                return this.GetView272();
            }
            if ((index == 273)) {
                return this.GetView273();
            }
            if ((index == 274)) {
                return this.GetView274();
            }
            if ((index == 275)) {
                return this.GetView275();
            }
            if ((index == 276)) {
                return this.GetView276();
            }
            if ((index == 277)) {
                return this.GetView277();
            }
            if ((index == 278)) {
                return this.GetView278();
            }
            if ((index == 279)) {
                return this.GetView279();
            }
            if ((index == 280)) {
                return this.GetView280();
            }
            if ((index == 281)) {
                return this.GetView281();
            }
            if ((index == 282)) {
                return this.GetView282();
            }
            if ((index == 283)) {
                return this.GetView283();
            }
            if ((index == 284)) {
                return this.GetView284();
            }
            if ((index == 285)) {
                return this.GetView285();
            }
            if ((index == 286)) {
                return this.GetView286();
            }
            if ((index == 287)) {
                return this.GetView287();
            }
            if ((index == 288)) {
                return this.GetView288();
            }
            if ((index == 289)) {
                return this.GetView289();
            }
            if ((index == 290)) {
                return this.GetView290();
            }
            if ((index == 291)) {
                return this.GetView291();
            }
            if ((index == 292)) {
                return this.GetView292();
            }
            if ((index == 293)) {
                return this.GetView293();
            }
            if ((index == 294)) {
                return this.GetView294();
            }
            if ((index == 295)) {
                return this.GetView295();
            }
            if ((index == 296)) {
                return this.GetView296();
            }
            if ((index == 297)) {
                return this.GetView297();
            }
            if ((index == 298)) {
                return this.GetView298();
            }
            if ((index == 299)) {
                return this.GetView299();
            }
            if ((index == 300)) {
                return this.GetView300();
            }
            if ((index == 301)) {
                return this.GetView301();
            }
            if ((index == 302)) {
                return this.GetView302();
            }
            if ((index == 303)) {
                return this.GetView303();
            }
            if ((index == 304)) {
                return this.GetView304();
            }
            if ((index == 305)) {
                return this.GetView305();
            }
            if ((index == 306)) {
                return this.GetView306();
            }
            if ((index == 307)) {
                return this.GetView307();
            }
            if ((index == 308)) {
                return this.GetView308();
            }
            if ((index == 309)) {
                return this.GetView309();
            }
            if ((index == 310)) {
                return this.GetView310();
            }
            if ((index == 311)) {
                return this.GetView311();
            }
            if ((index == 312)) {
                return this.GetView312();
            }
            if ((index == 313)) {
                return this.GetView313();
            }
            if ((index == 314)) {
                return this.GetView314();
            }
            if ((index == 315)) {
                return this.GetView315();
            }
            if ((index == 316)) {
                return this.GetView316();
            }
            if ((index == 317)) {
                return this.GetView317();
            }
            if ((index == 318)) {
                return this.GetView318();
            }
            if ((index == 319)) {
                return this.GetView319();
            }
            if ((index == 320)) {
                return this.GetView320();
            }
            if ((index == 321)) {
                return this.GetView321();
            }
            if ((index == 322)) {
                return this.GetView322();
            }
            if ((index == 323)) {
                return this.GetView323();
            }
            if ((index == 324)) {
                return this.GetView324();
            }
            if ((index == 325)) {
                return this.GetView325();
            }
            if ((index == 326)) {
                return this.GetView326();
            }
            if ((index == 327)) {
                return this.GetView327();
            }
            if ((index == 328)) {
                return this.GetView328();
            }
            if ((index == 329)) {
                return this.GetView329();
            }
            if ((index == 330)) {
                return this.GetView330();
            }
            if ((index == 331)) {
                return this.GetView331();
            }
            if ((index == 332)) {
                return this.GetView332();
            }
            if ((index == 333)) {
                return this.GetView333();
            }
            if ((index == 334)) {
                return this.GetView334();
            }
            if ((index == 335)) {
                return this.GetView335();
            }
            if ((index == 336)) {
                return this.GetView336();
            }
            if ((index == 337)) {
                return this.GetView337();
            }
            if ((index == 338)) {
                return this.GetView338();
            }
            if ((index == 339)) {
                return this.GetView339();
            }
            if ((index == 340)) {
                return this.GetView340();
            }
            if ((index == 341)) {
                return this.GetView341();
            }
            if ((index == 342)) {
                return this.GetView342();
            }
            if ((index == 343)) {
                return this.GetView343();
            }
            if ((index == 344)) {
                return this.GetView344();
            }
            if ((index == 345)) {
                return this.GetView345();
            }
            if ((index == 346)) {
                return this.GetView346();
            }
            if ((index == 347)) {
                return this.GetView347();
            }
            if ((index == 348)) {
                return this.GetView348();
            }
            if ((index == 349)) {
                return this.GetView349();
            }
            if ((index == 350)) {
                return this.GetView350();
            }
            if ((index == 351)) {
                return this.GetView351();
            }
            if ((index == 352)) {
                return this.GetView352();
            }
            if ((index == 353)) {
                return this.GetView353();
            }
            if ((index == 354)) {
                return this.GetView354();
            }
            if ((index == 355)) {
                return this.GetView355();
            }
            if ((index == 356)) {
                return this.GetView356();
            }
            if ((index == 357)) {
                return this.GetView357();
            }
            if ((index == 358)) {
                return this.GetView358();
            }
            if ((index == 359)) {
                return this.GetView359();
            }
            if ((index == 360)) {
                return this.GetView360();
            }
            if ((index == 361)) {
                return this.GetView361();
            }
            if ((index == 362)) {
                return this.GetView362();
            }
            if ((index == 363)) {
                return this.GetView363();
            }
            if ((index == 364)) {
                return this.GetView364();
            }
            if ((index == 365)) {
                return this.GetView365();
            }
            if ((index == 366)) {
                return this.GetView366();
            }
            if ((index == 367)) {
                return this.GetView367();
            }
            if ((index == 368)) {
                return this.GetView368();
            }
            if ((index == 369)) {
                return this.GetView369();
            }
            if ((index == 370)) {
                return this.GetView370();
            }
            if ((index == 371)) {
                return this.GetView371();
            }
            if ((index == 372)) {
                return this.GetView372();
            }
            if ((index == 373)) {
                return this.GetView373();
            }
            if ((index == 374)) {
                return this.GetView374();
            }
            if ((index == 375)) {
                return this.GetView375();
            }
            if ((index == 376)) {
                return this.GetView376();
            }
            if ((index == 377)) {
                return this.GetView377();
            }
            if ((index == 378)) {
                return this.GetView378();
            }
            if ((index == 379)) {
                return this.GetView379();
            }
            if ((index == 380)) {
                return this.GetView380();
            }
            if ((index == 381)) {
                return this.GetView381();
            }
            if ((index == 382)) {
                return this.GetView382();
            }
            if ((index == 383)) {
                return this.GetView383();
            }
            if ((index == 384)) {
                return this.GetView384();
            }
            if ((index == 385)) {
                return this.GetView385();
            }
            if ((index == 386)) {
                return this.GetView386();
            }
            if ((index == 387)) {
                return this.GetView387();
            }
            if ((index == 388)) {
                return this.GetView388();
            }
            if ((index == 389)) {
                return this.GetView389();
            }
            if ((index == 390)) {
                return this.GetView390();
            }
            if ((index == 391)) {
                return this.GetView391();
            }
            if ((index == 392)) {
                return this.GetView392();
            }
            if ((index == 393)) {
                return this.GetView393();
            }
            if ((index == 394)) {
                return this.GetView394();
            }
            if ((index == 395)) {
                return this.GetView395();
            }
            if ((index == 396)) {
                return this.GetView396();
            }
            if ((index == 397)) {
                return this.GetView397();
            }
            if ((index == 398)) {
                return this.GetView398();
            }
            if ((index == 399)) {
                return this.GetView399();
            }
            // From here to the end lie the 77 indices 400 through 476, the most expensive lookups
            // in the chain, each costing between 401 and 477 comparisons.
            if ((index == 400)) {
                return this.GetView400();
            }
            if ((index == 401)) {
                return this.GetView401();
            }
            if ((index == 402)) {
                return this.GetView402();
            }
            if ((index == 403)) {
                return this.GetView403();
            }
            if ((index == 404)) {
                return this.GetView404();
            }
            if ((index == 405)) {
                return this.GetView405();
            }
            if ((index == 406)) {
                return this.GetView406();
            }
            if ((index == 407)) {
                return this.GetView407();
            }
            if ((index == 408)) {
                return this.GetView408();
            }
            if ((index == 409)) {
                return this.GetView409();
            }
            if ((index == 410)) {
                return this.GetView410();
            }
            if ((index == 411)) {
                return this.GetView411();
            }
            if ((index == 412)) {
                return this.GetView412();
            }
            if ((index == 413)) {
                return this.GetView413();
            }
            if ((index == 414)) {
                return this.GetView414();
            }
            if ((index == 415)) {
                return this.GetView415();
            }
            if ((index == 416)) {
                return this.GetView416();
            }
            if ((index == 417)) {
                return this.GetView417();
            }
            if ((index == 418)) {
                return this.GetView418();
            }
            if ((index == 419)) {
                return this.GetView419();
            }
            if ((index == 420)) {
                return this.GetView420();
            }
            if ((index == 421)) {
                return this.GetView421();
            }
            if ((index == 422)) {
                return this.GetView422();
            }
            if ((index == 423)) {
                return this.GetView423();
            }
            if ((index == 424)) {
                return this.GetView424();
            }
            if ((index == 425)) {
                return this.GetView425();
            }
            if ((index == 426)) {
                return this.GetView426();
            }
            if ((index == 427)) {
                return this.GetView427();
            }
            if ((index == 428)) {
                return this.GetView428();
            }
            if ((index == 429)) {
                return this.GetView429();
            }
            if ((index == 430)) {
                return this.GetView430();
            }
            if ((index == 431)) {
                return this.GetView431();
            }
            if ((index == 432)) {
                return this.GetView432();
            }
            if ((index == 433)) {
                return this.GetView433();
            }
            if ((index == 434)) {
                return this.GetView434();
            }
            if ((index == 435)) {
                return this.GetView435();
            }
            if ((index == 436)) {
                return this.GetView436();
            }
            if ((index == 437)) {
                return this.GetView437();
            }
            if ((index == 438)) {
                return this.GetView438();
            }
            if ((index == 439)) {
                return this.GetView439();
            }
            if ((index == 440)) {
                return this.GetView440();
            }
            if ((index == 441)) {
                return this.GetView441();
            }
            if ((index == 442)) {
                return this.GetView442();
            }
            if ((index == 443)) {
                return this.GetView443();
            }
            if ((index == 444)) {
                return this.GetView444();
            }
            if ((index == 445)) {
                return this.GetView445();
            }
            if ((index == 446)) {
                return this.GetView446();
            }
            if ((index == 447)) {
                return this.GetView447();
            }
            if ((index == 448)) {
                return this.GetView448();
            }
            if ((index == 449)) {
                return this.GetView449();
            }
            if ((index == 450)) {
                return this.GetView450();
            }
            if ((index == 451)) {
                return this.GetView451();
            }
            if ((index == 452)) {
                return this.GetView452();
            }
            if ((index == 453)) {
                return this.GetView453();
            }
            if ((index == 454)) {
                return this.GetView454();
            }
            if ((index == 455)) {
                return this.GetView455();
            }
            if ((index == 456)) {
                return this.GetView456();
            }
            if ((index == 457)) {
                return this.GetView457();
            }
            if ((index == 458)) {
                return this.GetView458();
            }
            if ((index == 459)) {
                return this.GetView459();
            }
            if ((index == 460)) {
                return this.GetView460();
            }
            if ((index == 461)) {
                return this.GetView461();
            }
            if ((index == 462)) {
                return this.GetView462();
            }
            if ((index == 463)) {
                return this.GetView463();
            }
            if ((index == 464)) {
                return this.GetView464();
            }
            if ((index == 465)) {
                return this.GetView465();
            }
            if ((index == 466)) {
                return this.GetView466();
            }
            if ((index == 467)) {
                return this.GetView467();
            }
            if ((index == 468)) {
                return this.GetView468();
            }
            if ((index == 469)) {
                return this.GetView469();
            }
            if ((index == 470)) {
                return this.GetView470();
            }
            if ((index == 471)) {
                return this.GetView471();
            }
            if ((index == 472)) {
                return this.GetView472();
            }
            if ((index == 473)) {
                return this.GetView473();
            }
            if ((index == 474)) {
                return this.GetView474();
            }
            if ((index == 475)) {
                return this.GetView475();
            }
            // Index 476 is the last one, equal to ViewCount - 1 = 477 - 1. It is matched only
            // after 477 comparisons, the worst case for any index that has a view.
            if ((index == 476)) {
                return this.GetView476();
            }
            // Any index without a branch ends here, whether negative, such as -1, or at or above
            // ViewCount, such as 477; either one falls through all 477 tests before the exception.
            // The framework's own walk does not reach this line while ViewCount stays at 477, so
            // hitting it points to a count that no longer matches the branches or to a direct call
            // with a bad index.
            throw new System.IndexOutOfRangeException();
        }
        
        /// <summary>
        /// Builds the store-side view for the Adelanto_Sueldo table as Entity SQL over the
        /// conceptual set AdelantoSueldoSet. The inner SELECT takes each entity T and renames its
        /// properties to the store's column names. The outer SELECT VALUE then passes those columns
        /// in order to the constructor of the store type MileLioModel.Store.Adelanto_Sueldo,
        /// yielding the constructed instances themselves rather than rows that wrap them. There is
        /// no WHERE, join or union, so each entity in the set gives exactly one instance and an
        /// empty set gives none.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView0() {
            // The key is the store container name, a dot and the store set name. Arguments of the
            // type constructor are matched to properties by position, so the 18 entries must stay
            // in the store type's order, ID_Adelanto_Sueldo first and Dato6 last. For example, an
            // entity's Monto is exposed as T1.[Adelanto_Sueldo.Monto] and lands as the fourth
            // argument, in the store Monto column. Aliases containing a dot need brackets. _from0
            // is always True and is never passed to the constructor, since a single source feeds
            // this table. The text after -- is an Entity SQL comment.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Adelanto_Sueldo", @"
    SELECT VALUE -- Constructing Adelanto_Sueldo
        [MileLioModel.Store.Adelanto_Sueldo](T1.[Adelanto_Sueldo.ID_Adelanto_Sueldo], T1.[Adelanto_Sueldo.Descripcion], T1.[Adelanto_Sueldo.Fecha], T1.[Adelanto_Sueldo.Monto], T1.[Adelanto_Sueldo.Pago], T1.[Adelanto_Sueldo.ID_Usuario], T1.[Adelanto_Sueldo.ID_Sucursal_Emision], T1.[Adelanto_Sueldo.Usr_Creacion], T1.[Adelanto_Sueldo.Fecha_Creacion], T1.[Adelanto_Sueldo.Usr_Modificacion], T1.[Adelanto_Sueldo.Fecha_Modificacion], T1.[Adelanto_Sueldo.Row_Version], T1.[Adelanto_Sueldo.Dato1], T1.[Adelanto_Sueldo.Dato2], T1.[Adelanto_Sueldo.Dato3], T1.[Adelanto_Sueldo.Dato4], T1.[Adelanto_Sueldo.Dato5], T1.[Adelanto_Sueldo.Dato6])
    FROM (
        SELECT 
            T.IDAdelantoSueldo AS [Adelanto_Sueldo.ID_Adelanto_Sueldo], 
            T.Descripcion AS [Adelanto_Sueldo.Descripcion], 
            T.Fecha AS [Adelanto_Sueldo.Fecha], 
            T.Monto AS [Adelanto_Sueldo.Monto], 
            T.Pago AS [Adelanto_Sueldo.Pago], 
            T.IDUsuario AS [Adelanto_Sueldo.ID_Usuario], 
            T.IDSucursalEmision AS [Adelanto_Sueldo.ID_Sucursal_Emision], 
            T.UsrCreacion AS [Adelanto_Sueldo.Usr_Creacion], 
            T.FechaCreacion AS [Adelanto_Sueldo.Fecha_Creacion], 
            T.UsrModificacion AS [Adelanto_Sueldo.Usr_Modificacion], 
            T.FechaModificacion AS [Adelanto_Sueldo.Fecha_Modificacion], 
            T.RowVersion AS [Adelanto_Sueldo.Row_Version], 
            T.Dato1 AS [Adelanto_Sueldo.Dato1], 
            T.Dato2 AS [Adelanto_Sueldo.Dato2], 
            T.Dato3 AS [Adelanto_Sueldo.Dato3], 
            T.Dato4 AS [Adelanto_Sueldo.Dato4], 
            T.Dato5 AS [Adelanto_Sueldo.Dato5], 
            T.Dato6 AS [Adelanto_Sueldo.Dato6], 
            True AS _from0
        FROM MileLioEntities.AdelantoSueldoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Area table's view the same way as GetView0, from MileLioEntities.AreaSet to
        /// the store type MileLioModel.Store.Area, with one instance per conceptual entity and no
        /// filtering. Fifteen values are passed in store order, from ID_Area through the value
        /// aliased Area_Borrado. The name the inner query gives each value is only a handle for the
        /// outer constructor, not a column name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView1() {
            // Aliases come in two forms that behave the same: names with a dot, such as
            // [Area.ID_Area] and [Area.Row_Version], are bracketed, while the others, such as
            // Area_Nombre and Area_Dato1, are plain identifiers. The conceptual side uses names
            // without underscores, so T.IDArea supplies ID_Area and T.RowVersion supplies
            // Row_Version. Renaming a property on either side changes this text, and with it the
            // value HashOverAllExtentViews must match. Swapping two arguments would pair each
            // value with the other's store column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Area", @"
    SELECT VALUE -- Constructing Area
        [MileLioModel.Store.Area](T1.[Area.ID_Area], T1.Area_Nombre, T1.Area_Codigo, T1.[Area.Usr_Creacion], T1.[Area.Fecha_Creacion], T1.[Area.Usr_Modificacion], T1.[Area.Fecha_Modificacion], T1.[Area.Row_Version], T1.Area_Dato1, T1.Area_Dato2, T1.Area_Dato3, T1.Area_Dato4, T1.Area_Dato5, T1.Area_Dato6, T1.Area_Borrado)
    FROM (
        SELECT 
            T.IDArea AS [Area.ID_Area], 
            T.Nombre AS Area_Nombre, 
            T.Codigo AS Area_Codigo, 
            T.UsrCreacion AS [Area.Usr_Creacion], 
            T.FechaCreacion AS [Area.Fecha_Creacion], 
            T.UsrModificacion AS [Area.Usr_Modificacion], 
            T.FechaModificacion AS [Area.Fecha_Modificacion], 
            T.RowVersion AS [Area.Row_Version], 
            T.Dato1 AS Area_Dato1, 
            T.Dato2 AS Area_Dato2, 
            T.Dato3 AS Area_Dato3, 
            T.Dato4 AS Area_Dato4, 
            T.Dato5 AS Area_Dato5, 
            T.Dato6 AS Area_Dato6, 
            T.Borrado AS Area_Borrado, 
            True AS _from0
        FROM MileLioEntities.AreaSet AS T
    ) AS T1");
        }
    }
}
