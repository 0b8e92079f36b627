/*
 * Holds the German muscle texts as three parallel string arrays: the English names, the German
 * names and the German detail texts. Entry k of each array describes the same muscle, so the three
 * must keep one length and one order. Each holds 23 entries, running from frontalis to extensor
 * digitorum brevis. Nothing is loaded or computed, since every value is a literal, and a caller
 * reads the public fields by index.
 */
using UnityEngine;

/// <summary>
/// A plain class with no methods and no base class, so a caller creates it with new. Field
/// initializers run per instance, so each instance gets its own arrays. The fields are public and
/// writable, so an edit made through one instance leaves every other instance unchanged.
/// </summary>
public class MuscleDataDE
{
    /// <summary>
    /// The English list is the key shared by all three arrays, and the same list appears in the
    /// Spanish and French classes. An index found by English name therefore points to the same
    /// muscle in every language: index 0 is frontalis here, Stirnmuskel in namesDE and the Galea
    /// aponeurotica entry in detailsDE. Names are lower case and exact, so a string lookup must use
    /// forms such as 'external obliques' and 'triceps' as written.
    /// </summary>
    public string[] namesEN = { "frontalis"
,"orbicularis oris"
,"masseter"
,"temporalis"
,"hyoglossus"
,"sternocleidomastoid"
,"trapezius"
,"serratus anterior"
,"deltoid"
,"pectoralis major"
,"semispinalis capitis"
,"longissimus"
,"rectus abdominis"
,"external obliques"
,"gluteus maximus"
,"biceps brachii"
,"triceps"
,"brachioradialis"
,"rectus femoris"
,"sartorius"
,"gastrocnemius"
,"tibialis anterior"
,"extensor digitorum brevis"
};

    /// <summary>
    /// German display names in namesEN order; index 4, hyoglossus, is Zungenbein-Zungen-Muskel.
    /// Only nouns are capitalised, so entries such as 'vorderer Sägemuskel' begin in lower case.
    /// Several entries carry umlauts or ß, so anything that stores, compares or measures them must
    /// handle non-ASCII text.
    /// </summary>
    public string[] namesDE = { "Stirnmuskel"
,"Ringmuskel des Mundes"
,"Kaumuskel"
,"Schläfenmuskel"
,"Zungenbein-Zungen-Muskel"
,"Kopfwender"
,"Kapuzenmuskel"
,"vorderer Sägemuskel"
,"Deltamuskel"
,"großer Brustmuskel"
,"Halbdornmuskel des Kopfes"
,"langer Rückenmuskel"
,"gerader Bauchmuskel"
,"äußerer schräger Bauchmuskel"
,"großer Gesäßmuskel"
,"zweiköpfiger Armmuskel"
,"dreiköpfiger Armmuskel"
,"Oberarmspeichenmuskel"
,"gerader Oberschenkelmuskel"
,"Schneidermuskel"
,"Zwillingswadenmuskel"
,"vorderer Schienbeinmuskel"
,"kurzer Zehenstrecker"
};

    /// <summary>
    /// One detail text per muscle in the same order, each with four sections labelled URSPRUNG,
    /// ANSATZ, NERV and FUNKTION: origin, insertion, nerve and function. Each label sits in a color
    /// tag of Unity's rich-text markup, and two newlines split the sections. Every entry is two
    /// literals joined with +, and commas split entries. A comma typed where a + belongs would turn
    /// one muscle into two entries and shift every later index by one, so the count must stay 23 to
    /// match both name lists.
    /// </summary>
    public string[] detailsDE = {"<color=#ffff00ff>URSPRUNG</color>: Galea aponeurotica, vor dem Scheitel \n\n<color=#ffff00ff>ANSATZ</color>: Haut über Nase und Augen \n\n"
+"<color=#ffff00ff>NERV</color>: Schläfenast des Nervus facialis \n\n<color=#ffff00ff>FUNKTION</color>: hebt die Augenbrauen und runzelt die Stirn"
,
"<color=#ffff00ff>URSPRUNG</color>: Oberkiefer und Unterkiefer \n\n<color=#ffff00ff>ANSATZ</color>: Haut um die Lippen \n\n"
+"<color=#ffff00ff>NERV</color>: Hirnnerv VII, Wangenast des Nervus facialis \n\n<color=#ffff00ff>FUNKTION</color>: schließt die Lippen und spitzt sie wie zum Kuss"
,
"<color=#ffff00ff>URSPRUNG</color>: Jochbogen und Oberkiefer \n\n<color=#ffff00ff>ANSATZ</color>: Processus coronoideus und Ast des Unterkiefers \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus mandibularis (V3) \n\n<color=#ffff00ff>FUNKTION</color>: hebt den Unterkiefer zum Schließen des Mundes und schiebt ihn vor"
,
"<color=#ffff00ff>URSPRUNG</color>: Schläfenlinien des Scheitelbeins \n\n<color=#ffff00ff>ANSATZ</color>: Processus coronoideus des Unterkiefers \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus mandibularis (V3) \n\n<color=#ffff00ff>FUNKTION</color>: hebt den Unterkiefer und zieht ihn zurück"
,
"<color=#ffff00ff>URSPRUNG</color>: großes Horn des Zungenbeins \n\n<color=#ffff00ff>ANSATZ</color>: Seitenrand der Zunge \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus hypoglossus (XII) \n\n<color=#ffff00ff>FUNKTION</color>: senkt die Zunge"
,
"<color=#ffff00ff>URSPRUNG</color>: Brustbeingriff, innerer Teil des Schlüsselbeins \n\n<color=#ffff00ff>ANSATZ</color>: Warzenfortsatz des Schläfenbeins \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus accessorius (motorisch), Plexus cervicalis (sensibel) \n\n<color=#ffff00ff>FUNKTION</color>: dreht den Kopf zur Gegenseite, neigt ihn zur selben Seite, beugt beidseits den Hals"
,
"<color=#ffff00ff>URSPRUNG</color>: Protuberantia occipitalis externa, Nackenband, Dornfortsätze C7 bis T12 \n\n<color=#ffff00ff>ANSATZ</color>: äußeres Drittel des Schlüsselbeins, Acromion und Schulterblattgräte \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus accessorius, Halsnerven C3 und C4 \n\n<color=#ffff00ff>FUNKTION</color>: dreht, zieht zurück, hebt und senkt das Schulterblatt"
,
"<color=#ffff00ff>URSPRUNG</color>: Außenfläche der oberen 8 oder 9 Rippen \n\n<color=#ffff00ff>ANSATZ</color>: Innenrand des Schulterblatts, Rippenseite \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus thoracicus longus (C5, C6, C7) \n\n<color=#ffff00ff>FUNKTION</color>: zieht das Schulterblatt nach vorn, stabilisiert es und hilft es nach oben zu drehen"
,
"<color=#ffff00ff>URSPRUNG</color>: äußeres Drittel des Schlüsselbeins, Acromion, Schulterblattgräte \n\n<color=#ffff00ff>ANSATZ</color>: Tuberositas deltoidea des Oberarmknochens \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus axillaris \n\n<color=#ffff00ff>FUNKTION</color>: Abduktion, Beugung und Streckung der Schulter"
,
"<color=#ffff00ff>URSPRUNG</color>: innere Hälfte des Schlüsselbeins, Brustbein, obere sechs Rippenknorpel \n\n<color=#ffff00ff>ANSATZ</color>: äußere Lippe der Zwischenhöckerrinne des Oberarmknochens \n\n"
+"<color=#ffff00ff>NERV</color>: Nervi pectorales lateralis und medialis (C5 bis T1) \n\n<color=#ffff00ff>FUNKTION</color>: Adduktion und Innendrehung des Oberarms, zieht das Schulterblatt nach vorn und unten"
,
"<color=#ffff00ff>URSPRUNG</color>: Querfortsätze der unteren Hals- und oberen Brustwirbel \n\n<color=#ffff00ff>ANSATZ</color>: zwischen oberer und unterer Nackenlinie \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus occipitalis major \n\n<color=#ffff00ff>FUNKTION</color>: streckt den Kopf und hilft ihn zu neigen und zu drehen"
,
"<color=#ffff00ff>URSPRUNG</color>: Querfortsätze \n\n<color=#ffff00ff>ANSATZ</color>: Querfortsätze \n\n"
+"<color=#ffff00ff>NERV</color>: hintere Äste der Spinalnerven \n\n<color=#ffff00ff>FUNKTION</color>: einseitig: neigt Kopf und Hals zur selben Seite; beidseitig: streckt die Wirbelsäule"
,
"<color=#ffff00ff>URSPRUNG</color>: Schambein \n\n<color=#ffff00ff>ANSATZ</color>: Rippenknorpel der Rippen 5 bis 7, Schwertfortsatz \n\n"
+"<color=#ffff00ff>NERV</color>: Nervi thoracoabdominales (T7 bis T12) \n\n<color=#ffff00ff>FUNKTION</color>: beugt die Lendenwirbelsäule"
,
"<color=#ffff00ff>URSPRUNG</color>: Rippen 5 bis 12 \n\n<color=#ffff00ff>ANSATZ</color>: Darmbeinkamm, Schambeinhöcker, Linea alba \n\n"
+"<color=#ffff00ff>NERV</color>: Zwischenrippennerven (T7 bis T11) und Nervus subcostalis (T12) \n\n<color=#ffff00ff>FUNKTION</color>: dreht den Rumpf zur Gegenseite"
,
"<color=#ffff00ff>URSPRUNG</color>: Gesäßfläche des Darmbeins, Lendenfaszie, Kreuzbein, Ligamentum sacrotuberale \n\n<color=#ffff00ff>ANSATZ</color>: Tuberositas glutea des Oberschenkelknochens, Tractus iliotibialis \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus gluteus inferior (L5, S1, S2) \n\n<color=#ffff00ff>FUNKTION</color>: Streckung und Außendrehung der Hüfte, wichtigster Antischwerkraftmuskel im Sitzen"
,
"<color=#ffff00ff>URSPRUNG</color>: langer Kopf: Tuberculum supraglenoidale; kurzer Kopf: Rabenschnabelfortsatz des Schulterblatts \n\n<color=#ffff00ff>ANSATZ</color>: Tuberositas radii, Aponeurosis bicipitalis \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus musculocutaneus (C5, C6) \n\n<color=#ffff00ff>FUNKTION</color>: beugt den Ellenbogen und dreht den Unterarm nach außen"
,
"<color=#ffff00ff>URSPRUNG</color>: langer Kopf: Tuberculum infraglenoidale des Schulterblatts; seitlicher und innerer Kopf: Rückseite des Oberarmknochens \n\n<color=#ffff00ff>ANSATZ</color>: Olecranon der Elle \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus radialis und Nervus axillaris (langer Kopf) \n\n<color=#ffff00ff>FUNKTION</color>: streckt den Unterarm; der lange Kopf zieht den Arm heran"
,
"<color=#ffff00ff>URSPRUNG</color>: seitliche Kante über dem Epicondylus des Oberarmknochens \n\n<color=#ffff00ff>ANSATZ</color>: Griffelfortsatz der Speiche \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus radialis \n\n<color=#ffff00ff>FUNKTION</color>: beugt den Unterarm"
,
"<color=#ffff00ff>URSPRUNG</color>: Spina iliaca anterior inferior und Darmbein über der Hüftpfanne \n\n<color=#ffff00ff>ANSATZ</color>: Quadrizepssehne an der Kniescheibe, Schienbeinhöcker über das Kniescheibenband \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus femoralis \n\n<color=#ffff00ff>FUNKTION</color>: streckt das Knie und beugt die Hüfte"
,
"<color=#ffff00ff>URSPRUNG</color>: Spina iliaca anterior superior \n\n<color=#ffff00ff>ANSATZ</color>: obere Innenfläche des Schienbeins (Pes anserinus) \n\n"
+"<color=#ffff00ff>NERV</color>: Äste des Nervus femoralis (L2, L3) \n\n<color=#ffff00ff>FUNKTION</color>: beugt Hüfte und Knie, dreht den Oberschenkel nach außen"
,
"<color=#ffff00ff>URSPRUNG</color>: über den seitlichen und inneren Gelenkknorren des Oberschenkelknochens \n\n<color=#ffff00ff>ANSATZ</color>: Fersenbein über die Achillessehne \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus tibialis (S1, S2) \n\n<color=#ffff00ff>FUNKTION</color>: beugt den Fuß zur Sohle und beugt das Knie"
,
"<color=#ffff00ff>URSPRUNG</color>: Schaft des Schienbeins \n\n<color=#ffff00ff>ANSATZ</color>: inneres Keilbein und erster Mittelfußknochen \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus fibularis profundus \n\n<color=#ffff00ff>FUNKTION</color>: hebt den Fuß und kantet ihn nach innen"
,
"<color=#ffff00ff>URSPRUNG</color>: Oberseite des Fersenbeins \n\n<color=#ffff00ff>ANSATZ</color>: Mittelglieder der Zehen 2, 3 und 4 \n\n"
+"<color=#ffff00ff>NERV</color>: Nervus fibularis profundus \n\n<color=#ffff00ff>FUNKTION</color>: streckt die Zehen 2 bis 4"
};

}
