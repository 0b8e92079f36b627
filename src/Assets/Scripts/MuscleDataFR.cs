/*
 * Keeps the French muscle texts as three aligned arrays of strings: English names, French names
 * and French detail texts. The same index selects the same muscle in all three, so length and
 * order must agree; each holds 23 entries, with frontalis first and extensor digitorum brevis
 * last. The data is literal only, with no loading step, and is read by index through the public
 * fields.
 */
using UnityEngine;

/// <summary>
/// An ordinary class, neither static nor derived from anything, so an instance comes from new and
/// carries its own arrays built by the field initializers. Because the fields are public and
/// assignable, replacing an array or an entry affects only the instance it was done through.
/// </summary>
public class MuscleDataFR
{
    /// <summary>
    /// Identical to the English lists of the German and Spanish classes, which lets an index found
    /// by English name select one muscle in any of the three languages. Index 11, longissimus, and
    /// index 19, sartorius, are spelled the same in namesFR, but they are still matched by index,
    /// like every other name.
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
    /// French display names in the namesEN order; index 12 is 'grand droit de l'abdomen'. The
    /// apostrophes sit inside double-quoted literals and need no escape. Letters such as é, è and ï
    /// must survive storage and comparison intact.
    /// </summary>
    public string[] namesFR = { "muscle frontal"
,"orbiculaire de la bouche"
,"masséter"
,"muscle temporal"
,"hyoglosse"
,"sterno-cléido-mastoïdien"
,"trapèze"
,"dentelé antérieur"
,"deltoïde"
,"grand pectoral"
,"semi-épineux de la tête"
,"longissimus"
,"grand droit de l'abdomen"
,"oblique externe"
,"grand fessier"
,"biceps brachial"
,"triceps brachial"
,"brachioradial"
,"droit fémoral"
,"sartorius"
,"gastrocnémien"
,"tibial antérieur"
,"court extenseur des orteils"
};

    /// <summary>
    /// French details in the same order, each giving ORIGINE, INSERTION, NERF and ACTIONS after a
    /// label in a Unity rich-text color tag, with two newlines between sections. Inside the texts,
    /// French spacing puts a space before colons and semicolons, as in 'chef long : ', while each
    /// label's own colon follows its tag directly. Every entry is two literals joined by + and
    /// ended by a comma. Confusing the two would change the entry count from 23 and shift all later
    /// muscles against both name lists.
    /// </summary>
    public string[] detailsFR = {"<color=#ffff00ff>ORIGINE</color>: galéa aponévrotique, en avant du vertex \n\n<color=#ffff00ff>INSERTION</color>: peau au-dessus du nez et des yeux \n\n"
+"<color=#ffff00ff>NERF</color>: branche temporale du nerf facial \n\n<color=#ffff00ff>ACTIONS</color>: lève les sourcils et plisse le front"
,
"<color=#ffff00ff>ORIGINE</color>: maxillaire et mandibule \n\n<color=#ffff00ff>INSERTION</color>: peau autour des lèvres \n\n"
+"<color=#ffff00ff>NERF</color>: nerf crânien VII, branche buccale du nerf facial \n\n<color=#ffff00ff>ACTIONS</color>: ferme et avance les lèvres, comme pour un baiser"
,
"<color=#ffff00ff>ORIGINE</color>: arcade zygomatique et maxillaire \n\n<color=#ffff00ff>INSERTION</color>: processus coronoïde et branche de la mandibule \n\n"
+"<color=#ffff00ff>NERF</color>: nerf mandibulaire (V3) \n\n<color=#ffff00ff>ACTIONS</color>: élève la mandibule pour fermer la bouche et la porte en avant"
,
"<color=#ffff00ff>ORIGINE</color>: lignes temporales de l'os pariétal \n\n<color=#ffff00ff>INSERTION</color>: processus coronoïde de la mandibule \n\n"
+"<color=#ffff00ff>NERF</color>: nerf mandibulaire (V3) \n\n<color=#ffff00ff>ACTIONS</color>: élève et recule la mandibule"
,
"<color=#ffff00ff>ORIGINE</color>: grande corne de l'os hyoïde \n\n<color=#ffff00ff>INSERTION</color>: côté de la langue \n\n"
+"<color=#ffff00ff>NERF</color>: nerf hypoglosse (XII) \n\n<color=#ffff00ff>ACTIONS</color>: abaisse la langue"
,
"<color=#ffff00ff>ORIGINE</color>: manubrium du sternum, partie médiale de la clavicule \n\n<color=#ffff00ff>INSERTION</color>: processus mastoïde de l'os temporal \n\n"
+"<color=#ffff00ff>NERF</color>: nerf accessoire (moteur), plexus cervical (sensitif) \n\n<color=#ffff00ff>ACTIONS</color>: tourne la tête du côté opposé, l'incline du même côté, fléchit le cou des deux côtés"
,
"<color=#ffff00ff>ORIGINE</color>: protubérance occipitale externe, ligament nucal, processus épineux de C7 à T12 \n\n<color=#ffff00ff>INSERTION</color>: tiers latéral de la clavicule, acromion et épine de la scapula \n\n"
+"<color=#ffff00ff>NERF</color>: nerf accessoire, nerfs cervicaux C3 et C4 \n\n<color=#ffff00ff>ACTIONS</color>: rotation, rétraction, élévation et abaissement de la scapula"
,
"<color=#ffff00ff>ORIGINE</color>: face externe des 8 ou 9 premières côtes \n\n<color=#ffff00ff>INSERTION</color>: bord médial de la scapula, face costale \n\n"
+"<color=#ffff00ff>NERF</color>: nerf thoracique long (C5, C6, C7) \n\n<color=#ffff00ff>ACTIONS</color>: porte la scapula en avant, la stabilise et aide à sa rotation vers le haut"
,
"<color=#ffff00ff>ORIGINE</color>: tiers latéral de la clavicule, acromion, épine de la scapula \n\n<color=#ffff00ff>INSERTION</color>: tubérosité deltoïdienne de l'humérus \n\n"
+"<color=#ffff00ff>NERF</color>: nerf axillaire \n\n<color=#ffff00ff>ACTIONS</color>: abduction, flexion et extension de l'épaule"
,
"<color=#ffff00ff>ORIGINE</color>: moitié médiale de la clavicule, sternum, six premiers cartilages costaux \n\n<color=#ffff00ff>INSERTION</color>: lèvre latérale du sillon intertuberculaire de l'humérus \n\n"
+"<color=#ffff00ff>NERF</color>: nerfs pectoraux latéral et médial (C5 à T1) \n\n<color=#ffff00ff>ACTIONS</color>: adduction et rotation médiale de l'humérus, porte la scapula en avant et en bas"
,
"<color=#ffff00ff>ORIGINE</color>: processus transverses des vertèbres cervicales basses et thoraciques hautes \n\n<color=#ffff00ff>INSERTION</color>: entre les lignes nucales supérieure et inférieure \n\n"
+"<color=#ffff00ff>NERF</color>: grand nerf occipital \n\n<color=#ffff00ff>ACTIONS</color>: étend la tête et aide à l'incliner et à la tourner"
,
"<color=#ffff00ff>ORIGINE</color>: processus transverses \n\n<color=#ffff00ff>INSERTION</color>: processus transverses \n\n"
+"<color=#ffff00ff>NERF</color>: branches postérieures des nerfs spinaux \n\n<color=#ffff00ff>ACTIONS</color>: d'un côté : incline la tête et le cou du même côté ; des deux côtés : étend la colonne vertébrale"
,
"<color=#ffff00ff>ORIGINE</color>: pubis \n\n<color=#ffff00ff>INSERTION</color>: cartilages costaux des côtes 5 à 7, processus xiphoïde \n\n"
+"<color=#ffff00ff>NERF</color>: nerfs thoraco-abdominaux (T7 à T12) \n\n<color=#ffff00ff>ACTIONS</color>: fléchit la colonne lombaire"
,
"<color=#ffff00ff>ORIGINE</color>: côtes 5 à 12 \n\n<color=#ffff00ff>INSERTION</color>: crête iliaque, tubercule pubien, ligne blanche \n\n"
+"<color=#ffff00ff>NERF</color>: nerfs intercostaux (T7 à T11) et nerf subcostal (T12) \n\n<color=#ffff00ff>ACTIONS</color>: tourne le tronc du côté opposé"
,
"<color=#ffff00ff>ORIGINE</color>: face glutéale de l'ilion, fascia lombaire, sacrum, ligament sacro-tubéral \n\n<color=#ffff00ff>INSERTION</color>: tubérosité glutéale du fémur, tractus ilio-tibial \n\n"
+"<color=#ffff00ff>NERF</color>: nerf glutéal inférieur (L5, S1, S2) \n\n<color=#ffff00ff>ACTIONS</color>: extension et rotation latérale de la hanche, principal muscle antigravitaire en position assise"
,
"<color=#ffff00ff>ORIGINE</color>: chef long : tubercule supraglénoïdal ; chef court : processus coracoïde de la scapula \n\n<color=#ffff00ff>INSERTION</color>: tubérosité radiale, aponévrose bicipitale \n\n"
+"<color=#ffff00ff>NERF</color>: nerf musculo-cutané (C5, C6) \n\n<color=#ffff00ff>ACTIONS</color>: fléchit le coude et met l'avant-bras en supination"
,
"<color=#ffff00ff>ORIGINE</color>: chef long : tubercule infraglénoïdal de la scapula ; chefs latéral et médial : face postérieure de l'humérus \n\n<color=#ffff00ff>INSERTION</color>: olécrâne de l'ulna \n\n"
+"<color=#ffff00ff>NERF</color>: nerf radial et nerf axillaire (chef long) \n\n<color=#ffff00ff>ACTIONS</color>: étend l'avant-bras ; le chef long rapproche le bras"
,
"<color=#ffff00ff>ORIGINE</color>: crête supracondylaire latérale de l'humérus \n\n<color=#ffff00ff>INSERTION</color>: processus styloïde du radius \n\n"
+"<color=#ffff00ff>NERF</color>: nerf radial \n\n<color=#ffff00ff>ACTIONS</color>: fléchit l'avant-bras"
,
"<color=#ffff00ff>ORIGINE</color>: épine iliaque antéro-inférieure et ilion au-dessus de l'acétabulum \n\n<color=#ffff00ff>INSERTION</color>: tendon du quadriceps sur la patella, tubérosité tibiale par le ligament patellaire \n\n"
+"<color=#ffff00ff>NERF</color>: nerf fémoral \n\n<color=#ffff00ff>ACTIONS</color>: étend le genou et fléchit la hanche"
,
"<color=#ffff00ff>ORIGINE</color>: épine iliaque antéro-supérieure \n\n<color=#ffff00ff>INSERTION</color>: face médiale haute du tibia (patte d'oie) \n\n"
+"<color=#ffff00ff>NERF</color>: branches du nerf fémoral (L2, L3) \n\n<color=#ffff00ff>ACTIONS</color>: fléchit la hanche et le genou, tourne la cuisse en dehors"
,
"<color=#ffff00ff>ORIGINE</color>: au-dessus des condyles latéral et médial du fémur \n\n<color=#ffff00ff>INSERTION</color>: calcanéum par le tendon d'Achille \n\n"
+"<color=#ffff00ff>NERF</color>: nerf tibial (S1, S2) \n\n<color=#ffff00ff>ACTIONS</color>: flexion plantaire du pied, fléchit le genou"
,
"<color=#ffff00ff>ORIGINE</color>: corps du tibia \n\n<color=#ffff00ff>INSERTION</color>: cunéiforme médial et premier métatarsien \n\n"
+"<color=#ffff00ff>NERF</color>: nerf fibulaire profond \n\n<color=#ffff00ff>ACTIONS</color>: flexion dorsale et inversion du pied"
,
"<color=#ffff00ff>ORIGINE</color>: face dorsale du calcanéum \n\n<color=#ffff00ff>INSERTION</color>: phalanges moyennes des orteils 2, 3 et 4 \n\n"
+"<color=#ffff00ff>NERF</color>: nerf fibulaire profond \n\n<color=#ffff00ff>ACTIONS</color>: étend les orteils 2 à 4"
};

}
