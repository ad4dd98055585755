/*
 * Lists a fixed catalogue of 345 family and partnership relations, numbered 0 to 344 without gaps,
 * and gives each one a German display label through the StringValue attribute from
 * Finanzplaner.Allgemein. Members 0 and 1 stand for the reference person, labelled as Erblasser or
 * Erblasserin. Every other member describes someone relative to that person: partners,
 * descendants, ancestors, siblings, cousins, nephews, uncles, their in-law and step forms, former
 * partners, and two catch-all entries. Every value is assigned explicitly and laid out in regular
 * blocks, so within most of the range a member's number encodes its family line, its generation or
 * degree, and its sex. The type holds no logic, only these numbers and labels.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// The underlying type is int, so a cast from any int compiles, even outside 0 to 344. Such a
    /// value matches no member, has no StringValue label, and prints as its bare number through
    /// ToString. The default of this enum is 0, which is ManSelbst and not Unbekannt. An unset
    /// field or a fresh array element therefore means the reference person.
    /// </summary>
    public enum eVerwandschaftsverhaeltnisDetail
    {
        /// <summary>
        /// Values 0 and 1 are the male and female forms of the reference person. From here up to
        /// 331, every even value is a male form and the next odd value is its female counterpart,
        /// for example 8 Sohn and 9 Tochter, 32 Vater and 33 Mutter, 244 Onkel and 245 Tante.
        /// </summary>
        [StringValue("Erblasser")]
        ManSelbst = 0,
        [StringValue("Erblasserin")]
        ManSelbstWeiblich = 1,
        /// <summary>
        /// Values 2 to 7 hold current partners in three pairs: married, registered and
        /// unregistered, each as the male form followed by the female form. Divorced spouses and
        /// former partners are not in this run; they sit at 328, 329, 332, 341 and 342.
        /// </summary>
        [StringValue("Ehemann")]
        Ehemann = 2,
        [StringValue("Ehefrau")]
        Ehefrau = 3,
        [StringValue("Eing. Lebenspartner")]
        Eingetragener_Lebenspartner = 4,
        [StringValue("Eing. Lebenspartnerin")]
        Eingetragene_Lebenspartnerin = 5,
        [StringValue("Nicht eing. Lebenspartner")]
        Nicht_Eingetragener_Lebenspartner = 6,
        [StringValue("Nicht eing. Lebenspartnerin")]
        Nicht_Eingetragene_Lebenspartnerin = 7,
        /// <summary>
        /// Values 8 to 31 are the descendant lines over six generations, from children to
        /// Ururururenkel. Each generation takes four values: son, daughter, step son, step
        /// daughter. Generation g, counting children as 1, starts at 8 + 4 × (g − 1). For g = 3
        /// that gives 16, UrEnkelsohn, and 16 + 2 = 18 is its step form.
        /// </summary>
        [StringValue("Sohn")]
        Sohn = 8,
        [StringValue("Tochter")]
        Tochter = 9,
        [StringValue("Stief-Sohn")]
        Stief_Sohn = 10,
        [StringValue("Stief-Tochter")]
        Stief_Tochter = 11,
        /// <summary>
        /// Grandchildren occupy 12 to 15, with the step forms at 14 and 15 following the plain
        /// forms.
        /// </summary>
        [StringValue("Enkelsohn")]
        Enkelsohn = 12,
        [StringValue("Enkeltochter")]
        Enkeltochter = 13,
        [StringValue("Stief-Enkelsohn")]
        Stiefenkelsohn = 14,
        [StringValue("Stief-Enkeltochter")]
        Stiefenkeltochter = 15,
        [StringValue("Urenkelsohn")]
        UrEnkelsohn = 16,
        [StringValue("Urenkeltochter")]
        UrEnkeltochter = 17,
        [StringValue("Stief-Urenkelsohn")]
        Stief_UrEnkelsohn = 18,
        [StringValue("Stief-Urenkeltochter")]
        Stief_UrEnkeltochter = 19,
        [StringValue("Ururenkelsohn")]
        UrUrEnkelsohn = 20,
        [StringValue("Ururenkeltochter")]
        UrUrEnkeltochter = 21,
        [StringValue("Stief-Ururenkelsohn")]
        Stief_UrUrEnkelsohn = 22,
        [StringValue("Stief-Ururenkeltochter")]
        Stief_UrUrEnkeltochter = 23,
        [StringValue("Urururenkelsohn")]
        UrUrUrEnkelsohn = 24,
        [StringValue("Urururenkeltochter")]
        UrUrUrEnkeltochter = 25,
        [StringValue("Stief-Urururenkelsohn")]
        Stief_UrUrUrEnkelsohn = 26,
        [StringValue("Stief-Urururenkeltochter")]
        Stief_UrUrUrEnkeltochter = 27,
        /// <summary>
        /// The last descendant generation ends at 31, and 32 is already Vater. A seventh generation
        /// could only take numbers after 344, outside this block.
        /// </summary>
        [StringValue("Ururururenkelsohn")]
        UrUrUrUrEnkelsohn = 28,
        [StringValue("Ururururenkeltochter")]
        UrUrUrUrEnkeltochter = 29,
        [StringValue("Stief-Ururururenkelsohn")]
        Stief_UrUrUrUrEnkelsohn = 30,
        [StringValue("Stief-Ururururenkeltochter")]
        Stief_UrUrUrUrEnkeltochter = 31,
        /// <summary>
        /// Values 32 to 59 are the plain ancestors with their in-law forms, in seven groups of
        /// four: male, female, Schwieger male, Schwieger female. Parents sit at 32 to 35 and
        /// grandparents at 36 to 39.
        /// </summary>
        [StringValue("Vater")]
        Vater = 32,
        [StringValue("Mutter")]
        Mutter = 33,
        [StringValue("Schwiegervater")]
        SchwiegerVater = 34,
        [StringValue("Schwiegermutter")]
        SchwiegerMutter = 35,
        [StringValue("Großvater")]
        Großvater = 36,
        [StringValue("Großmutter")]
        Großmutter = 37,
        [StringValue("Schwieger-Großvater")]
        Schwieger_Großvater = 38,
        [StringValue("Schwieger-Großmutter")]
        Schwieger_Großmutter = 39,
        /// <summary>
        /// Step grandparents and their in-law forms take 40 to 43, inside the plain ancestor run.
        /// Because of this, great-grandparents start at 44 rather than 40. Stiefvater and
        /// Stiefmutter themselves are not here; they sit at 330 and 331.
        /// </summary>
        [StringValue("Stiefgroßvater")]
        Stief_großvater = 40,
        [StringValue("Stiefgroßmutter")]
        Stief_großmutter = 41,
        [StringValue("Schwieger-Stiefgroßvater")]
        Stief_Schwieger_großvater = 42,
        [StringValue("Schwieger-Stiefgroßmutter")]
        Stief_Schwieger_großmutter = 43,
        /// <summary>
        /// From great-grandparents upward, generation g ≥ 3 (parents being 1) starts at 44 + 4 × (g
        /// − 3). For example, Ururgroßvater with g = 4 is at 48.
        /// </summary>
        [StringValue("Urgroßvater")]
        Urgroßvater = 44,
        [StringValue("Urgroßmutter")]
        Urgroßmutter = 45,
        [StringValue("Schwieger-Urgroßvater")]
        Schwieger_Urgroßvater = 46,
        [StringValue("Schwieger-Urgroßmutter")]
        Schwieger_Urgroßmutter = 47,
        [StringValue("Ururgroßvater")]
        Ururgroßvater = 48,
        [StringValue("Ururgroßmutter")]
        Ururgroßmutter = 49,
        [StringValue("Schwieger-Ururgroßvater")]
        Schwieger_Ururgroßvater = 50,
        [StringValue("Schwieger-Ururgroßmutter")]
        Schwieger_Ururgroßmutter = 51,
        [StringValue("Urururgroßvater")]
        Urururgroßvater = 52,
        [StringValue("Urururgroßmutter")]
        Urururgroßmutter = 53,
        [StringValue("Schwieger-Urururgroßvater")]
        Schwieger_Urururgroßvater = 54,
        [StringValue("Schwieger-Urururgroßmutter")]
        Schwieger_Urururgroßmutter = 55,
        /// <summary>
        /// Values 56 to 59 close the plain ancestor run. The next number, 60, starts the step
        /// ancestors, not a further generation, so an older generation would need numbers after
        /// 344.
        /// </summary>
        [StringValue("Ururururgroßvater")]
        Ururururgroßvater = 56,
        [StringValue("Ururururgroßmutter")]
        Ururururgroßmutter = 57,
        [StringValue("Schwieger-Ururururgroßvater")]
        Schwieger_Ururururgroßvater = 58,
        [StringValue("Schwieger-Ururururgroßmutter")]
        Schwieger_Ururururgroßmutter = 59,
        /// <summary>
        /// Values 60 to 75 repeat the ancestor generations from great-grandparents upward in step
        /// form, four values each: step male, step female, Schwieger-step male, Schwieger-step
        /// female. Generation g ≥ 3 starts at 60 + 4 × (g − 3), so the step Ururururgroßvater with
        /// g = 6 lands at 72.
        /// </summary>
        [StringValue("Stief-Urgroßvater")]
        Stief_Urgroßvater = 60,
        [StringValue("Stief-Urgroßmutter")]
        Stief_Urgroßmutter = 61,
        [StringValue("Schwieger-Stief-Urgroßvater")]
        Stief_Schwieger_Urgroßvater = 62,
        [StringValue("Schwieger-Stief-Urgroßmutter")]
        Stief_Schwieger_Urgroßmutter = 63,
        [StringValue("Stief-Ururgroßvater")]
        Stief_Ururgroßvater = 64,
        [StringValue("Stief-Ururgroßmutter")]
        Stief_Ururgroßmutter = 65,
        [StringValue("Schwieger-Stief-Ururgroßvater")]
        Stief_Schwieger_Uhurgroßvater = 66,
        [StringValue("Schwieger-Stief-Ururgroßmutter")]
        Stief_Schwieger_Uhurgroßmutter = 67,
        [StringValue("Stief-Urururgroßvater")]
        Stief_Urururgroßvater = 68,
        [StringValue("Stief-Urururgroßmutter")]
        Stief_Urururgroßmutter = 69,
        [StringValue("Schwieger-Stief-Uhururgroßvater")]
        Stief_Schwieger_Urururgroßvater = 70,
        [StringValue("Schwieger-Stief-Uhururgroßmutter")]
        Stief_Schwieger_Urururgroßmutter = 71,
        [StringValue("Stief-Ururururgroßvater")]
        Stief_Ururururgroßvater = 72,
        [StringValue("Stief-Ururururgroßmutter")]
        Stief_Ururururgroßmutter = 73,
        [StringValue("Schwieger-Stief-Ururururgroßvater")]
        Stief_Schwieger_Ururururgroßvater = 74,
        [StringValue("Schwieger-Stief-Ururururgroßmutter")]
        Stief_Schwieger_Ururururgroßmutter = 75,
        /// <summary>
        /// Values 76 to 79 are full siblings and their in-law forms. Half-siblings and their in-law
        /// forms are placed separately at 333 to 336, where the sex order is reversed.
        /// </summary>
        [StringValue("Bruder")]
        Bruder = 76,
        [StringValue("Schwester")]
        Schwester = 77,
        [StringValue("Schwieger-Bruder")]
        Schwieger_Bruder = 78,
        [StringValue("Schwieger-Schwester")]
        Schwieger_Schwester = 79,
        /// <summary>
        /// From 80 to 219 the collateral lines come in blocks of 28 values, one block per degree.
        /// Each block holds four cousin values, then six groups of four nephew values: Neffe,
        /// Groß-Neffe, Ur-, Urur-, Ururur- and Urururur-Groß-Neffe. Every group runs male, female,
        /// Schwieger male, Schwieger female. This unsuffixed block is degree 1, and degree d from 1
        /// to 5 starts at 80 + 28 × (d − 1).
        /// </summary>
        [StringValue("Cousin")]
        Cousin = 80,
        [StringValue("Cousine")]
        Cousine = 81,
        [StringValue("Schwieger-Cousin")]
        Schwieger_Cousin = 82,
        [StringValue("Schwieger-Cousine")]
        Schwieger_Cousine = 83,
        /// <summary>
        /// Inside a degree block, the offset from the block start selects the relation: 0 for
        /// cousin, 4 for Neffe, 8 for Groß-Neffe, 12 for Ur-Groß-Neffe, and so on in steps of four.
        /// For example, Neffe 3. Grades is 80 + 28 × 2 + 4 = 140, and its female in-law form adds
        /// 3, giving 143.
        /// </summary>
        [StringValue("Neffe")]
        Neffe = 84,
        [StringValue("Nichte")]
        Nichte = 85,
        [StringValue("Schwieger-Neffe")]
        Schwieger_Neffe = 86,
        [StringValue("Schwieger-Nichte")]
        Schwieger_Nichte = 87,
        [StringValue("Groß-Neffe")]
        GrossNeffe = 88,
        [StringValue("Groß-Nichte")]
        GrossNichte = 89,
        [StringValue("Schwieger-Groß-Neffe")]
        Schwieger_GrossNeffe = 90,
        [StringValue("Schwieger-Groß-Nichte")]
        Schwieger_GrossNichte = 91,
        [StringValue("Ur-Groß-Neffe")]
        UrGrossNeffe = 92,
        [StringValue("Ur-Groß-Nichte")]
        UrGrossNichte = 93,
        [StringValue("Ur-Schwieger-Groß-Neffe")]
        UrSchwieger_GrossNeffe = 94,
        [StringValue("Ur-Schwieger-Groß-Nichte")]
        UrSchwieger_GrossNichte = 95,
        [StringValue("Urur-Groß-Neffe")]
        UrUrGrossNeffe = 96,
        [StringValue("Urur-Groß-Nichte")]
        UrUrGrossNichte = 97,
        [StringValue("Urur-Schwieger-Groß-Neffe")]
        UrUrSchwieger_GrossNeffe = 98,
        [StringValue("Urur-Schwieger-Groß-Nichte")]
        UrUrSchwieger_GrossNichte = 99,
        [StringValue("Ururur-Groß-Neffe")]
        UrUrUrGrossNeffe = 100,
        [StringValue("Ururur-Groß-Nichte")]
        UrUrUrGrossNichte = 101,
        [StringValue("Ururur-Schwieger-Groß-Neffe")]
        UrUrUrSchwieger_GrossNeffe = 102,
        [StringValue("Ururur-Schwieger-Groß-Nichte")]
        UrUrUrSchwieger_GrossNichte = 103,
        [StringValue("Urururur-Groß-Neffe")]
        UrUrUrUrGrossNeffe = 104,
        [StringValue("Urururur-Groß-Nichte")]
        UrUrUrUrGrossNichte = 105,
        [StringValue("Urururur-Schwieger-Groß-Neffe")]
        UrUrUrUrSchwieger_GrossNeffe = 106,
        [StringValue("Urururur-Schwieger-Groß-Nichte")]
        UrUrUrUrSchwieger_GrossNichte = 107,
        /// <summary>
        /// The second-degree block, 108 to 135, has exactly the same layout as the first-degree
        /// block at 80.
        /// </summary>
        [StringValue("Cousin 2. Grades")]
        Cousin_Grad2 = 108,
        [StringValue("Cousine 2. Grades")]
        Cousine_Grad2 = 109,
        [StringValue("Schwieger-Cousin 2. Grades")]
        Schwieger_Cousin_Grad2 = 110,
        [StringValue("Schwieger-Cousine 2. Grades")]
        Schwieger_Cousine_Grad2 = 111,
        [StringValue("Neffe 2. Grades")]
        Neffe_Grad2 = 112,
        [StringValue("Nichte 2. Grades")]
        Nichte_Grad2 = 113,
        [StringValue("Schwieger-Neffe 2. Grades")]
        Schwieger_Neffe_Grad2 = 114,
        [StringValue("Schwieger-Nichte 2. Grades")]
        Schwieger_Nichte_Grad2 = 115,
        [StringValue("Groß-Neffe 2. Grades")]
        GrossNeffe_Grad2 = 116,
        [StringValue("Groß-Nichte 2. Grades")]
        GrossNichte_Grad2 = 117,
        [StringValue("Schwieger-Groß-Neffe 2. Grades")]
        Schwieger_GrossNeffe_Grad2 = 118,
        [StringValue("Schwieger-Groß-Nichte 2. Grades")]
        Schwieger_GrossNichte_Grad2 = 119,
        [StringValue("Ur-Groß-Neffe 2. Grades")]
        UrGrossNeffe_Grad2 = 120,
        [StringValue("Ur-Groß-Nichte 2. Grades")]
        UrGrossNichte_Grad2 = 121,
        [StringValue("Ur-Schwieger-Groß-Neffe 2. Grades")]
        UrSchwieger_GrossNeffe_Grad2 = 122,
        [StringValue("Ur-Schwieger-Groß-Nichte 2. Grades")]
        UrSchwieger_GrossNichte_Grad2 = 123,
        [StringValue("Urur-Groß-Neffe 2. Grades")]
        UrUrGrossNeffe_Grad2 = 124,
        [StringValue("Urur-Groß-Nichte 2. Grades")]
        UrUrGrossNichte_Grad2 = 125,
        [StringValue("Urur-Schwieger-Groß-Neffe 2. Grades")]
        UrUrSchwieger_GrossNeffe_Grad2 = 126,
        [StringValue("Urur-Schwieger-Groß-Nichte 2. Grades")]
        UrUrSchwieger_GrossNichte_Grad2 = 127,
        [StringValue("Ururur-Groß-Neffe 2. Grades")]
        UrUrUrGrossNeffe_Grad2 = 128,
        [StringValue("Ururur-Groß-Nichte 2. Grades")]
        UrUrUrGrossNichte_Grad2 = 129,
        [StringValue("Ururur-Schwieger-Groß-Neffe 2. Grades")]
        UrUrUrSchwieger_GrossNeffe_Grad2 = 130,
        [StringValue("Ururur-Schwieger-Groß-Nichte 2. Grades")]
        UrUrUrSchwieger_GrossNichte_Grad2 = 131,
        [StringValue("Urururur-Groß-Neffe 2. Grades")]
        UrUrUrUrGrossNeffe_Grad2 = 132,
        [StringValue("Urururur-Groß-Nichte 2. Grades")]
        UrUrUrUrGrossNichte_Grad2 = 133,
        [StringValue("Urururur-Schwieger-Groß-Neffe 2. Grades")]
        UrUrUrUrSchwieger_GrossNeffe_Grad2 = 134,
        [StringValue("Urururur-Schwieger-Groß-Nichte 2. Grades")]
        UrUrUrUrSchwieger_GrossNichte_Grad2 = 135,
        /// <summary>
        /// The third-degree block runs from 136 to 163. For example, Ur-Groß-Nichte 3. Grades is
        /// 136 + 12 + 1 = 149.
        /// </summary>
        [StringValue("Cousin 3. Grades")]
        Cousin_Grad3 = 136,
        [StringValue("Cousine 3. Grades")]
        Cousine_Grad3 = 137,
        [StringValue("Schwieger-Cousin 3. Grades")]
        Schwieger_Cousin_Grad3 = 138,
        [StringValue("Schwieger-Cousine 3. Grades")]
        Schwieger_Cousine_Grad3 = 139,
        [StringValue("Neffe 3. Grades")]
        Neffe_Grad3 = 140,
        [StringValue("Nichte 3. Grades")]
        Nichte_Grad3 = 141,
        [StringValue("Schwieger-Neffe 3. Grades")]
        Schwieger_Neffe_Grad3 = 142,
        [StringValue("Schwieger-Nichte 3. Grades")]
        Schwieger_Nichte_Grad3 = 143,
        [StringValue("Groß-Neffe 3. Grades")]
        GrossNeffe_Grad3 = 144,
        [StringValue("Groß-Nichte 3. Grades")]
        GrossNichte_Grad3 = 145,
        [StringValue("Schwieger-Groß-Neffe 3. Grades")]
        Schwieger_GrossNeffe_Grad3 = 146,
        [StringValue("Schwieger-Groß-Nichte 3. Grades")]
        Schwieger_GrossNichte_Grad3 = 147,
        [StringValue("Ur-Groß-Neffe 3. Grades")]
        UrGrossNeffe_Grad3 = 148,
        [StringValue("Ur-Groß-Nichte 3. Grades")]
        UrGrossNichte_Grad3 = 149,
        [StringValue("Ur-Schwieger-Groß-Neffe 3. Grades")]
        UrSchwieger_GrossNeffe_Grad3 = 150,
        [StringValue("Ur-Schwieger-Groß-Nichte 3. Grades")]
        UrSchwieger_GrossNichte_Grad3 = 151,
        [StringValue("Urur-Groß-Neffe 3. Grades")]
        UrUrGrossNeffe_Grad3 = 152,
        [StringValue("Urur-Groß-Nichte 3. Grades")]
        UrUrGrossNichte_Grad3 = 153,
        [StringValue("Urur-Schwieger-Groß-Neffe 3. Grades")]
        UrUrSchwieger_GrossNeffe_Grad3 = 154,
        [StringValue("Urur-Schwieger-Groß-Nichte 3. Grades")]
        UrUrSchwieger_GrossNichte_Grad3 = 155,
        [StringValue("Ururur-Groß-Neffe 3. Grades")]
        UrUrUrGrossNeffe_Grad3 = 156,
        [StringValue("Ururur-Groß-Nichte 3. Grades")]
        UrUrUrGrossNichte_Grad3 = 157,
        [StringValue("Ururur-Schwieger-Groß-Neffe 3. Grades")]
        UrUrUrSchwieger_GrossNeffe_Grad3 = 158,
        [StringValue("Ururur-Schwieger-Groß-Nichte 3. Grades")]
        UrUrUrSchwieger_GrossNichte_Grad3 = 159,
        [StringValue("Urururur-Groß-Neffe 3. Grades")]
        UrUrUrUrGrossNeffe_Grad3 = 160,
        [StringValue("Urururur-Groß-Nichte 3. Grades")]
        UrUrUrUrGrossNichte_Grad3 = 161,
        [StringValue("Urururur-Schwieger-Groß-Neffe 3. Grades")]
        UrUrUrUrSchwieger_GrossNeffe_Grad3 = 162,
        [StringValue("Urururur-Schwieger-Groß-Nichte 3. Grades")]
        UrUrUrUrSchwieger_GrossNichte_Grad3 = 163,
        /// <summary>
        /// The fourth-degree block runs from 164 to 191, with the same 28-value layout.
        /// </summary>
        [StringValue("Cousin 4. Grades")]
        Cousin_Grad4 = 164,
        [StringValue("Cousine 4. Grades")]
        Cousine_Grad4 = 165,
        [StringValue("Schwieger-Cousin 4. Grades")]
        Schwieger_Cousin_Grad4 = 166,
        [StringValue("Schwieger-Cousine 4. Grades")]
        Schwieger_Cousine_Grad4 = 167,
        [StringValue("Neffe 4. Grades")]
        Neffe_Grad4 = 168,
        [StringValue("Nichte 4. Grades")]
        Nichte_Grad4 = 169,
        [StringValue("Schwieger-Neffe 4. Grades")]
        Schwieger_Neffe_Grad4 = 170,
        [StringValue("Schwieger-Nichte 4. Grades")]
        Schwieger_Nichte_Grad4 = 171,
        [StringValue("Groß-Neffe 4. Grades")]
        GrossNeffe_Grad4 = 172,
        [StringValue("Groß-Nichte 4. Grades")]
        GrossNichte_Grad4 = 173,
        [StringValue("Schwieger-Groß-Neffe 4. Grades")]
        Schwieger_GrossNeffe_Grad4 = 174,
        [StringValue("Schwieger-Groß-Nichte 4. Grades")]
        Schwieger_GrossNichte_Grad4 = 175,
        [StringValue("Ur-Groß-Neffe 4. Grades")]
        UrGrossNeffe_Grad4 = 176,
        [StringValue("Ur-Groß-Nichte 4. Grades")]
        UrGrossNichte_Grad4 = 177,
        [StringValue("Ur-Schwieger-Groß-Neffe 4. Grades")]
        UrSchwieger_GrossNeffe_Grad4 = 178,
        [StringValue("Ur-Schwieger-Groß-Nichte 4. Grades")]
        UrSchwieger_GrossNichte_Grad4 = 179,
        [StringValue("Urur-Groß-Neffe 4. Grades")]
        UrUrGrossNeffe_Grad4 = 180,
        [StringValue("Urur-Groß-Nichte 4. Grades")]
        UrUrGrossNichte_Grad4 = 181,
        [StringValue("Urur-Schwieger-Groß-Neffe 4. Grades")]
        UrUrSchwieger_GrossNeffe_Grad4 = 182,
        [StringValue("Urur-Schwieger-Groß-Nichte 4. Grades")]
        UrUrSchwieger_GrossNichte_Grad4 = 183,
        [StringValue("Ururur-Groß-Neffe 4. Grades")]
        UrUrUrGrossNeffe_Grad4 = 184,
        [StringValue("Ururur-Groß-Nichte 4. Grades")]
        UrUrUrGrossNichte_Grad4 = 185,
        [StringValue("Ururur-Schwieger-Groß-Neffe 4. Grades")]
        UrUrUrSchwieger_GrossNeffe_Grad4 = 186,
        [StringValue("Ururur-Schwieger-Groß-Nichte 4. Grades")]
        UrUrUrSchwieger_GrossNichte_Grad4 = 187,
        [StringValue("Urururur-Groß-Neffe 4. Grades")]
        UrUrUrUrGrossNeffe_Grad4 = 188,
        [StringValue("Urururur-Groß-Nichte 4. Grades")]
        UrUrUrUrGrossNichte_Grad4 = 189,
        [StringValue("Urururur-Schwieger-Groß-Neffe 4. Grades")]
        UrUrUrUrSchwieger_GrossNeffe_Grad4 = 190,
        [StringValue("Urururur-Schwieger-Groß-Nichte 4. Grades")]
        UrUrUrUrSchwieger_GrossNichte_Grad4 = 191,
        /// <summary>
        /// The fifth-degree block, 192 to 219, is the last one that follows the 28-value layout.
        /// The start formula 80 + 28 × (d − 1) stops matching after it.
        /// </summary>
        [StringValue("Cousin 5. Grades")]
        Cousin_Grad5 = 192,
        [StringValue("Cousine 5. Grades")]
        Cousine_Grad5 = 193,
        [StringValue("Schwieger-Cousin 5. Grades")]
        Schwieger_Cousin_Grad5 = 194,
        [StringValue("Schwieger-Cousine 5. Grades")]
        Schwieger_Cousine_Grad5 = 195,
        [StringValue("Neffe 5. Grades")]
        Neffe_Grad5 = 196,
        [StringValue("Nichte 5. Grades")]
        Nichte_Grad5 = 197,
        [StringValue("Schwieger-Neffe 5. Grades")]
        Schwieger_Neffe_Grad5 = 198,
        [StringValue("Schwieger-Nichte 5. Grades")]
        Schwieger_Nichte_Grad5 = 199,
        [StringValue("Groß-Neffe 5. Grades")]
        GrossNeffe_Grad5 = 200,
        [StringValue("Groß-Nichte 5. Grades")]
        GrossNichte_Grad5 = 201,
        [StringValue("Schwieger-Groß-Neffe 5. Grades")]
        Schwieger_GrossNeffe_Grad5 = 202,
        [StringValue("Schwieger-Groß-Nichte 5. Grades")]
        Schwieger_GrossNichte_Grad5 = 203,
        [StringValue("Ur-Groß-Neffe 5. Grades")]
        UrGrossNeffe_Grad5 = 204,
        [StringValue("Ur-Groß-Nichte 5. Grades")]
        UrGrossNichte_Grad5 = 205,
        [StringValue("Ur-Schwieger-Groß-Neffe 5. Grades")]
        UrSchwieger_GrossNeffe_Grad5 = 206,
        [StringValue("Ur-Schwieger-Groß-Nichte 5. Grades")]
        UrSchwieger_GrossNichte_Grad5 = 207,
        [StringValue("Urur-Groß-Neffe 5. Grades")]
        UrUrGrossNeffe_Grad5 = 208,
        [StringValue("Urur-Groß-Nichte 5. Grades")]
        UrUrGrossNichte_Grad5 = 209,
        [StringValue("Urur-Schwieger-Groß-Neffe 5. Grades")]
        UrUrSchwieger_GrossNeffe_Grad5 = 210,
        [StringValue("Urur-Schwieger-Groß-Nichte 5. Grades")]
        UrUrSchwieger_GrossNichte_Grad5 = 211,
        [StringValue("Ururur-Groß-Neffe 5. Grades")]
        UrUrUrGrossNeffe_Grad5 = 212,
        [StringValue("Ururur-Groß-Nichte 5. Grades")]
        UrUrUrGrossNichte_Grad5 = 213,
        [StringValue("Ururur-Schwieger-Groß-Neffe 5. Grades")]
        UrUrUrSchwieger_GrossNeffe_Grad5 = 214,
        [StringValue("Ururur-Schwieger-Groß-Nichte 5. Grades")]
        UrUrUrSchwieger_GrossNichte_Grad5 = 215,
        [StringValue("Urururur-Groß-Neffe 5. Grades")]
        UrUrUrUrGrossNeffe_Grad5 = 216,
        [StringValue("Urururur-Groß-Nichte 5. Grades")]
        UrUrUrUrGrossNichte_Grad5 = 217,
        [StringValue("Urururur-Schwieger-Groß-Neffe 5. Grades")]
        UrUrUrUrSchwieger_GrossNeffe_Grad5 = 218,
        [StringValue("Urururur-Schwieger-Groß-Nichte 5. Grades")]
        UrUrUrUrSchwieger_GrossNichte_Grad5 = 219,
        /// <summary>
        /// From 220 the degree blocks are neither complete nor in degree order. Sixth-degree Neffe
        /// and Groß-Neffe forms come first at 220 to 227, seventh-degree Groß-Neffe forms at 228 to
        /// 231, sixth- and seventh-degree Ur-Groß forms at 232 to 239, and sixth-degree cousins
        /// only at 240. The block formula for d = 6 gives 220, which here is Neffe_Grad6 rather
        /// than Cousin_Grad6.
        /// </summary>
        [StringValue("Neffe 6. Grades")]
        Neffe_Grad6 = 220,
        [StringValue("Nichte 6. Grades")]
        Nichte_Grad6 = 221,
        [StringValue("Schwieger-Neffe 6. Grades")]
        Schwieger_Neffe_Grad6 = 222,
        [StringValue("Schwieger-Nichte 6. Grades")]
        Schwieger_Nichte_Grad6 = 223,
        [StringValue("Groß-Neffe 6. Grades")]
        GrossNeffe_Grad6 = 224,
        [StringValue("Groß-Nichte 6. Grades")]
        GrossNichte_Grad6 = 225,
        [StringValue("Schwieger-Groß-Neffe 6. Grades")]
        Schwieger_GrossNeffe_Grad6 = 226,
        [StringValue("Schwieger-Groß-Nichte 6. Grades")]
        Schwieger_GrossNichte_Grad6 = 227,
        /// <summary>
        /// Seventh-degree Groß-Neffe entries sit before the sixth-degree Ur-Groß forms at 232, so
        /// value order here does not follow degree order. Degree 7 has no plain Neffe or cousin
        /// members.
        /// </summary>
        [StringValue("Groß-Neffe 7. Grades")]
        GrossNeffe_Grad7 = 228,
        [StringValue("Groß-Nichte 7. Grades")]
        GrossNichte_Grad7 = 229,
        [StringValue("Schwieger-Groß-Neffe 7. Grades")]
        Schwieger_GrossNeffe_Grad7 = 230,
        [StringValue("Schwieger-Groß-Nichte 7. Grades")]
        Schwieger_GrossNichte_Grad7 = 231,
        [StringValue("Ur-Groß-Neffe 6. Grades")]
        UrGrossNeffe_Grad6 = 232,
        [StringValue("Ur-Groß-Nichte 6. Grades")]
        UrGrossNichte_Grad6 = 233,
        [StringValue("Ur-Schwieger-Groß-Neffe 6. Grades")]
        UrSchwieger_GrossNeffe_Grad6 = 234,
        [StringValue("Ur-Schwieger-Groß-Nichte 6. Grades")]
        UrSchwieger_GrossNichte_Grad6 = 235,
        [StringValue("Ur-Groß-Neffe 7. Grades")]
        UrGrossNeffe_Grad7 = 236,
        [StringValue("Ur-Groß-Nichte 7. Grades")]
        UrGrossNichte_Grad7 = 237,
        [StringValue("Ur-Schwieger-Groß-Neffe 7. Grades")]
        UrSchwieger_GrossNeffe_Grad7 = 238,
        [StringValue("Ur-Schwieger-Groß-Nichte 7. Grades")]
        UrSchwieger_GrossNichte_Grad7 = 239,
        /// <summary>
        /// Sixth-degree cousins come after all the sixth- and seventh-degree nephew forms, at 240
        /// to 243. They are the highest cousin degree in the enum.
        /// </summary>
        [StringValue("Cousin 6. Grades")]
        Cousin_Grad6 = 240,
        [StringValue("Cousine 6. Grades")]
        Cousine_Grad6 = 241,
        [StringValue("Schwieger-Cousin 6. Grades")]
        Schwieger_Cousin_Grad6 = 242,
        [StringValue("Schwieger-Cousine 6. Grades")]
        Schwieger_Cousine_Grad6 = 243,
        /// <summary>
        /// Values 244 to 263 are first-degree uncles and aunts in five groups of four: Onkel,
        /// Groß-Onkel, UrGroß-Onkel, Ururgroß-Onkel and Urururgroß-Onkel. Each group runs male,
        /// female, Schwieger male, Schwieger female.
        /// </summary>
        [StringValue("Onkel")]
        Onkel = 244,
        [StringValue("Tante")]
        Tante = 245,
        [StringValue("Schwieger-Onkel")]
        Schwieger_Onkel = 246,
        [StringValue("Schwieger-Tante")]
        Schwieger_Tante = 247,
        [StringValue("Groß-Onkel")]
        Gross_Onkel = 248,
        [StringValue("Groß-Tante")]
        GrossTante = 249,
        [StringValue("Schwieger-Groß-Onkel")]
        Schwieger_GrossOnkel = 250,
        [StringValue("Schwieger-Groß-Tante")]
        Schwieger_GrossTante = 251,
        [StringValue("UrGroß-Onkel")]
        UrGross_Onkel = 252,
        [StringValue("UrGroß-Tante")]
        UrGross_Tante = 253,
        [StringValue("Schwieger-UrGroß-Onkel")]
        UrSchwieger_GrossOnkel = 254,
        [StringValue("Schwieger-UrGroß-Tante")]
        UrSchwieger_GrossTante = 255,
        [StringValue("Ururgroß-Onkel")]
        UrurGrossOnkel = 256,
        [StringValue("Ururgroß-Tante")]
        UrurGrossTante = 257,
        [StringValue("Urur-Schwieger-Großonkel")]
        UrurSchwieger_GrossOnkel = 258,
        [StringValue("Urur-Schwieger-Großtante")]
        UrurSchwieger_GrossTante = 259,
        /// <summary>
        /// The Urururgroß group at 260 to 263 exists only for the first degree; the uncle blocks
        /// that follow have four groups, not five.
        /// </summary>
        [StringValue("Urururgroß-Onkel")]
        UrUrUrGrossOnkel = 260,
        [StringValue("Urururgroß-Tante")]
        UrUrUrGrossTante = 261,
        [StringValue("Ururur-Schwieger-Großonkel")]
        UrUrUrSchwieger_GrossOnkel = 262,
        [StringValue("Ururur-Schwieger-Großtante")]
        UrUrUrSchwieger_GrossTante = 263,
        /// <summary>
        /// From 264 to 327, each further degree of uncles and aunts takes 16 values, which is the
        /// first-degree layout without its last group. Degree d from 2 to 5 starts at 264 + 16 × (d
        /// − 2). For example, Groß-Tante 4. Grades is 264 + 32 + 4 + 1 = 301.
        /// </summary>
        [StringValue("Onkel 2. Grades")]
        Onkel_Grad2 = 264,
        [StringValue("Tante 2. Grades")]
        Tante_Grad2 = 265,
        [StringValue("Schwieger-Onkel 2. Grades")]
        Schwieger_Onkel_Grad2 = 266,
        [StringValue("Schwieger-Tante 2. Grades")]
        Schwieger_Tante_Grad2 = 267,
        [StringValue("Groß-Onkel 2. Grades")]
        Gross_Onkel_Grad2 = 268,
        [StringValue("Groß-Tante 2. Grades")]
        GrossTante_Grad2 = 269,
        [StringValue("Schwieger-Groß-Onkel 2. Grades")]
        Schwieger_GrossOnkel_Grad2 = 270,
        [StringValue("Schwieger-Groß-Tante 2. Grades")]
        Schwieger_GrossTante_Grad2 = 271,
        [StringValue("UrGroß-Onkel 2. Grades")]
        UrGross_Onkel_Grad2 = 272,
        [StringValue("UrGroß-Tante 2. Grades")]
        UrGross_Tante_Grad2 = 273,
        [StringValue("Schwieger-UrGroß-Onkel 2. Grades")]
        UrSchwieger_GrossOnkel_Grad2 = 274,
        [StringValue("Schwieger-UrGroß-Tante 2. Grades")]
        UrSchwieger_GrossTante_Grad2 = 275,
        [StringValue("Ururgroß-Onkel 2. Grades")]
        UrurGrossOnkel_Grad2 = 276,
        [StringValue("Ururgroß-Tante 2. Grades")]
        UrurGrossTante_Grad2 = 277,
        [StringValue("Urur-Schwieger-Großonkel 2. Grades")]
        UrurSchwieger_GrossOnkel_Grad2 = 278,
        [StringValue("Urur-Schwieger-Großtante 2. Grades")]
        UrurSchwieger_GrossTante_Grad2 = 279,
        /// <summary>
        /// The third-degree uncle block runs from 280 to 295.
        /// </summary>
        [StringValue("Onkel 3. Grades")]
        Onkel_Grad3 = 280,
        [StringValue("Tante 3. Grades")]
        Tante_Grad3 = 281,
        [StringValue("Schwieger-Onkel 3. Grades")]
        Schwieger_Onkel_Grad3 = 282,
        [StringValue("Schwieger-Tante 3. Grades")]
        Schwieger_Tante_Grad3 = 283,
        [StringValue("Groß-Onkel 3. Grades")]
        Gross_Onkel_Grad3 = 284,
        [StringValue("Groß-Tante 3. Grades")]
        GrossTante_Grad3 = 285,
        [StringValue("Schwieger-Groß-Onkel 3. Grades")]
        Schwieger_GrossOnkel_Grad3 = 286,
        [StringValue("Schwieger-Groß-Tante 3. Grades")]
        Schwieger_GrossTante_Grad3 = 287,
        [StringValue("UrGroß-Onkel 3. Grades")]
        UrGross_Onkel_Grad3 = 288,
        [StringValue("UrGroß-Tante 3. Grades")]
        UrGross_Tante_Grad3 = 289,
        [StringValue("Schwieger-UrGroß-Onkel 3. Grades")]
        UrSchwieger_GrossOnkel_Grad3 = 290,
        [StringValue("Schwieger-UrGroß-Tante 3. Grades")]
        UrSchwieger_GrossTante_Grad3 = 291,
        [StringValue("Ururgroß-Onkel 3. Grades")]
        UrurGrossOnkel_Grad3 = 292,
        [StringValue("Ururgroß-Tante 3. Grades")]
        UrurGrossTante_Grad3 = 293,
        [StringValue("Urur-Schwieger-Großonkel 3. Grades")]
        UrurSchwieger_GrossOnkel_Grad3 = 294,
        [StringValue("Urur-Schwieger-Großtante 3. Grades")]
        UrurSchwieger_GrossTante_Grad3 = 295,
        [StringValue("Onkel 4. Grades")]
        Onkel_Grad4 = 296,
        [StringValue("Tante 4. Grades")]
        Tante_Grad4 = 297,
        [StringValue("Schwieger-Onkel 4. Grades")]
        Schwieger_Onkel_Grad4 = 298,
        [StringValue("Schwieger-Tante 4. Grades")]
        Schwieger_Tante_Grad4 = 299,
        [StringValue("Groß-Onkel 4. Grades")]
        Gross_Onkel_Grad4 = 300,
        [StringValue("Groß-Tante 4. Grades")]
        GrossTante_Grad4 = 301,
        [StringValue("Schwieger-Groß-Onkel 4. Grades")]
        Schwieger_GrossOnkel_Grad4 = 302,
        [StringValue("Schwieger-Groß-Tante 4. Grades")]
        Schwieger_GrossTante_Grad4 = 303,
        [StringValue("UrGroß-Onkel 4. Grades")]
        UrGross_Onkel_Grad4 = 304,
        [StringValue("UrGroß-Tante 4. Grades")]
        UrGross_Tante_Grad4 = 305,
        [StringValue("Schwieger-UrGroß-Onkel 4. Grades")]
        UrSchwieger_GrossOnkel_Grad4 = 306,
        [StringValue("Schwieger-UrGroß-Tante 4. Grades")]
        UrSchwieger_GrossTante_Grad4 = 307,
        [StringValue("Ururgroß-Onkel 4. Grades")]
        UrurGrossOnkel_Grad4 = 308,
        [StringValue("Ururgroß-Tante 4. Grades")]
        UrurGrossTante_Grad4 = 309,
        [StringValue("Urur-Schwieger-Großonkel 4. Grades")]
        UrurSchwieger_GrossOnkel_Grad4 = 310,
        [StringValue("Urur-Schwieger-Großtante 4. Grades")]
        UrurSchwieger_GrossTante_Grad4 = 311,
        /// <summary>
        /// The fifth-degree uncle block, 312 to 327, is the last one. No uncle or aunt member
        /// exists beyond degree 5.
        /// </summary>
        [StringValue("Onkel 5. Grades")]
        Onkel_Grad5 = 312,
        [StringValue("Tante 5. Grades")]
        Tante_Grad5 = 313,
        [StringValue("Schwieger-Onkel 5. Grades")]
        Schwieger_Onkel_Grad5 = 314,
        [StringValue("Schwieger-Tante 5. Grades")]
        Schwieger_Tante_Grad5 = 315,
        [StringValue("Groß-Onkel 5. Grades")]
        Gross_Onkel_Grad5 = 316,
        [StringValue("Groß-Tante 5. Grades")]
        GrossTante_Grad5 = 317,
        [StringValue("Schwieger-Groß-Onkel 5. Grades")]
        Schwieger_GrossOnkel_Grad5 = 318,
        [StringValue("Schwieger-Groß-Tante 5. Grades")]
        Schwieger_GrossTante_Grad5 = 319,
        [StringValue("UrGroß-Onkel 5. Grades")]
        UrGross_Onkel_Grad5 = 320,
        [StringValue("UrGroß-Tante 5. Grades")]
        UrGross_Tante_Grad5 = 321,
        [StringValue("Schwieger-UrGroß-Onkel 5. Grades")]
        UrSchwieger_GrossOnkel_Grad5 = 322,
        [StringValue("Schwieger-UrGroß-Tante 5. Grades")]
        UrSchwieger_GrossTante_Grad5 = 323,
        [StringValue("Ururgroß-Onkel 5. Grades")]
        UrurGrossOnkel_Grad5 = 324,
        [StringValue("Ururgroß-Tante 5. Grades")]
        UrurGrossTante_Grad5 = 325,
        [StringValue("Urur-Schwieger-Großonkel 5. Grades")]
        UrurSchwieger_GrossOnkel_Grad5 = 326,
        [StringValue("Urur-Schwieger-Großtante 5. Grades")]
        UrurSchwieger_GrossTante_Grad5 = 327,
        /// <summary>
        /// Values 328 to 331 are the last pairs with the male form on the even value: divorced
        /// spouses, then step father and step mother. The step parents belong to the parent
        /// generation but sit apart from the ancestor blocks at 32 to 75.
        /// </summary>
        [StringValue("Geschiedener Ehemann")]
        Geschiederner_Ehemann = 328,
        [StringValue("Geschiedene Ehefrau")]
        Geschiederne_Ehefrau = 329,
        [StringValue("Stiefvater")]
        Stiefvater = 330,
        [StringValue("Stiefmutter")]
        Stiefmutter = 331,
        /// <summary>
        /// Value 332 is a single entry without a male/female pair, so the pairs after it shift by
        /// one. From here the male form takes the odd value and the female form the even one, for
        /// example 333 HalbBruder and 334 HalbSchwester, or 341 ExPartner and 342 ExPartnerin.
        /// </summary>
        [StringValue("Aufgehobene Lebenspartnerschaft")]
        Aufgehobende_Lebenspartnerschaft = 332,
        [StringValue("Halbbruder")]
        HalbBruder = 333,
        [StringValue("Halbschwester")]
        HalbSchwester = 334,
        /// <summary>
        /// Values 335 and 336 are labelled as the Schwieger forms of the half-siblings at 333 and
        /// 334.
        /// </summary>
        [StringValue("Schwieger-Halbbruder")]
        HalbBruderXXX = 335,
        [StringValue("Schwieger-Halbschwester")]
        HalbSchwesterXXX = 336,
        /// <summary>
        /// Children-in-law and their step forms take 337 to 340, far from the descendant block at 8
        /// to 31, which has no free numbers between its generations.
        /// </summary>
        [StringValue("Schwiegersohn")]
        Schwieger_Sohn = 337,
        [StringValue("Schwiegertochter")]
        Schwieger_Tochter = 338,
        [StringValue("Stief-Schwiegersohn")]
        Stief_Schwieger_Sohn = 339,
        [StringValue("Stief-Schwiegertochter")]
        StiefSchwieger_Tochter = 340,
        [StringValue("Expartner")]
        ExPartner = 341,
        [StringValue("Expartnerin")]
        ExPartnerin = 342,
        /// <summary>
        /// Sonstige is the explicit catch-all for a relation that no other member describes. It is
        /// a separate value from Unbekannt at 344.
        /// </summary>
        [StringValue("Sonstige")]
        Sonstige = 343,
        /// <summary>
        /// Unbekannt is the highest value, and its label is only two dashes. A value that was never
        /// set reads as ManSelbst, not Unbekannt, unless 344 is assigned explicitly. New members
        /// appended after this one would take 345 and up, which leaves every existing number
        /// unchanged.
        /// </summary>
        [StringValue("--")]
        Unbekannt = 344
    }
}
