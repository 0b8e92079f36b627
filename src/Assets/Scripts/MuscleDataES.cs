/*
 * Stores the Spanish muscle texts in three parallel arrays: English names, Spanish names and
 * Spanish detail texts. Position k in each array refers to one muscle, so the arrays must share
 * length and order; all three hold 23 entries, from frontalis to extensor digitorum brevis. Every
 * value is a compile-time literal, and callers reach the data only by reading the public fields
 * with an index.
 */
using UnityEngine;

/// <summary>
/// No methods and no base class, so it is made with new rather than attached to an object. Each
/// instance builds fresh arrays from the field initializers. The fields are public and writable, so
/// changing an entry through one instance does not touch another.
/// </summary>
public class MuscleDataES
{
    /// <summary>
    /// Repeats, word for word, the English list of the German and French classes; this shared list
    /// ties an index to one muscle in every language. For instance, index 15 is biceps brachii
    /// here, bíceps braquial in namesES and the sixteenth text in detailsES. Matching by name must
    /// use the exact lower-case forms, such as 'triceps' rather than a longer one.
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
    /// Spanish display names in the namesEN order. Most use the Spanish term alone, but frontalis
    /// and temporalis carry 'músculo' in front, and index 16, triceps, reads 'tríceps braquial'.
    /// Accented letters such as á, é, í and ú appear throughout, so storage and comparison must
    /// keep non-ASCII text intact.
    /// </summary>
    public string[] namesES = { "músculo frontal"
,"orbicular de los labios"
,"masetero"
,"músculo temporal"
,"hiogloso"
,"esternocleidomastoideo"
,"trapecio"
,"serrato anterior"
,"deltoides"
,"pectoral mayor"
,"semiespinoso de la cabeza"
,"longísimo"
,"recto del abdomen"
,"oblicuo externo"
,"glúteo mayor"
,"bíceps braquial"
,"tríceps braquial"
,"braquiorradial"
,"recto femoral"
,"sartorio"
,"gastrocnemio"
,"tibial anterior"
,"extensor corto de los dedos"
};

    /// <summary>
    /// Spanish details, one per muscle and in the same order, each split into ORIGEN, INSERCIÓN,
    /// NERVIO and ACCIONES sections. The labels are wrapped in Unity rich-text color tags, and
    /// every section but the last ends with two newlines. An entry is two literals joined by +, and
    /// the comma that follows closes it. Swapping one for the other would merge two muscles or
    /// split one, moving every later index and breaking the match with both name lists, which hold
    /// 23 entries.
    /// </summary>
    public string[] detailsES = {"<color=#ffff00ff>ORIGEN</color>: galea aponeurótica, delante del vértice \n\n<color=#ffff00ff>INSERCIÓN</color>: piel sobre la nariz y los ojos \n\n"
+"<color=#ffff00ff>NERVIO</color>: rama temporal del nervio facial \n\n<color=#ffff00ff>ACCIONES</color>: eleva las cejas y arruga la frente"
,
"<color=#ffff00ff>ORIGEN</color>: maxilar y mandíbula \n\n<color=#ffff00ff>INSERCIÓN</color>: piel alrededor de los labios \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio craneal VII, rama bucal del nervio facial \n\n<color=#ffff00ff>ACCIONES</color>: cierra y proyecta los labios, como para un beso"
,
"<color=#ffff00ff>ORIGEN</color>: arco cigomático y maxilar \n\n<color=#ffff00ff>INSERCIÓN</color>: apófisis coronoides y rama de la mandíbula \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio mandibular (V3) \n\n<color=#ffff00ff>ACCIONES</color>: eleva la mandíbula para cerrar la boca y la proyecta hacia delante"
,
"<color=#ffff00ff>ORIGEN</color>: líneas temporales del hueso parietal \n\n<color=#ffff00ff>INSERCIÓN</color>: apófisis coronoides de la mandíbula \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio mandibular (V3) \n\n<color=#ffff00ff>ACCIONES</color>: eleva y retrae la mandíbula"
,
"<color=#ffff00ff>ORIGEN</color>: asta mayor del hueso hioides \n\n<color=#ffff00ff>INSERCIÓN</color>: lado de la lengua \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio hipogloso (XII) \n\n<color=#ffff00ff>ACCIONES</color>: deprime la lengua"
,
"<color=#ffff00ff>ORIGEN</color>: manubrio del esternón, parte medial de la clavícula \n\n<color=#ffff00ff>INSERCIÓN</color>: apófisis mastoides del hueso temporal \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio accesorio (motor), plexo cervical (sensitivo) \n\n<color=#ffff00ff>ACCIONES</color>: gira la cabeza al lado opuesto, la inclina al mismo lado, flexiona el cuello a ambos lados"
,
"<color=#ffff00ff>ORIGEN</color>: protuberancia occipital externa, ligamento nucal, apófisis espinosas de C7 a T12 \n\n<color=#ffff00ff>INSERCIÓN</color>: tercio lateral de la clavícula, acromion y espina de la escápula \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio accesorio, nervios cervicales C3 y C4 \n\n<color=#ffff00ff>ACCIONES</color>: rotación, retracción, elevación y descenso de la escápula"
,
"<color=#ffff00ff>ORIGEN</color>: cara externa de las 8 o 9 primeras costillas \n\n<color=#ffff00ff>INSERCIÓN</color>: borde medial de la escápula, cara costal \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio torácico largo (C5, C6, C7) \n\n<color=#ffff00ff>ACCIONES</color>: lleva la escápula hacia delante, la estabiliza y ayuda a su rotación hacia arriba"
,
"<color=#ffff00ff>ORIGEN</color>: tercio lateral de la clavícula, acromion, espina de la escápula \n\n<color=#ffff00ff>INSERCIÓN</color>: tuberosidad deltoidea del húmero \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio axilar \n\n<color=#ffff00ff>ACCIONES</color>: abducción, flexión y extensión del hombro"
,
"<color=#ffff00ff>ORIGEN</color>: mitad medial de la clavícula, esternón, seis primeros cartílagos costales \n\n<color=#ffff00ff>INSERCIÓN</color>: labio lateral del surco intertubercular del húmero \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervios pectorales lateral y medial (C5 a T1) \n\n<color=#ffff00ff>ACCIONES</color>: aducción y rotación medial del húmero, lleva la escápula hacia delante y abajo"
,
"<color=#ffff00ff>ORIGEN</color>: apófisis transversas de las vértebras cervicales bajas y torácicas altas \n\n<color=#ffff00ff>INSERCIÓN</color>: entre las líneas nucales superior e inferior \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio occipital mayor \n\n<color=#ffff00ff>ACCIONES</color>: extiende la cabeza y ayuda a inclinarla y girarla"
,
"<color=#ffff00ff>ORIGEN</color>: apófisis transversas \n\n<color=#ffff00ff>INSERCIÓN</color>: apófisis transversas \n\n"
+"<color=#ffff00ff>NERVIO</color>: ramas posteriores de los nervios espinales \n\n<color=#ffff00ff>ACCIONES</color>: de un lado: inclina la cabeza y el cuello al mismo lado; de ambos lados: extiende la columna vertebral"
,
"<color=#ffff00ff>ORIGEN</color>: pubis \n\n<color=#ffff00ff>INSERCIÓN</color>: cartílagos costales de las costillas 5 a 7, apófisis xifoides \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervios toracoabdominales (T7 a T12) \n\n<color=#ffff00ff>ACCIONES</color>: flexiona la columna lumbar"
,
"<color=#ffff00ff>ORIGEN</color>: costillas 5 a 12 \n\n<color=#ffff00ff>INSERCIÓN</color>: cresta ilíaca, tubérculo del pubis, línea alba \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervios intercostales (T7 a T11) y nervio subcostal (T12) \n\n<color=#ffff00ff>ACCIONES</color>: gira el tronco hacia el lado opuesto"
,
"<color=#ffff00ff>ORIGEN</color>: cara glútea del ilion, fascia lumbar, sacro, ligamento sacrotuberoso \n\n<color=#ffff00ff>INSERCIÓN</color>: tuberosidad glútea del fémur, tracto iliotibial \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio glúteo inferior (L5, S1, S2) \n\n<color=#ffff00ff>ACCIONES</color>: extensión y rotación lateral de la cadera, principal músculo antigravitatorio al sentarse"
,
"<color=#ffff00ff>ORIGEN</color>: cabeza larga: tubérculo supraglenoideo; cabeza corta: apófisis coracoides de la escápula \n\n<color=#ffff00ff>INSERCIÓN</color>: tuberosidad radial, aponeurosis bicipital \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio musculocutáneo (C5, C6) \n\n<color=#ffff00ff>ACCIONES</color>: flexiona el codo y supina el antebrazo"
,
"<color=#ffff00ff>ORIGEN</color>: cabeza larga: tubérculo infraglenoideo de la escápula; cabezas lateral y medial: cara posterior del húmero \n\n<color=#ffff00ff>INSERCIÓN</color>: olécranon del cúbito \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio radial y nervio axilar (cabeza larga) \n\n<color=#ffff00ff>ACCIONES</color>: extiende el antebrazo; la cabeza larga aduce el hombro"
,
"<color=#ffff00ff>ORIGEN</color>: cresta supracondílea lateral del húmero \n\n<color=#ffff00ff>INSERCIÓN</color>: apófisis estiloides del radio \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio radial \n\n<color=#ffff00ff>ACCIONES</color>: flexiona el antebrazo"
,
"<color=#ffff00ff>ORIGEN</color>: espina ilíaca anteroinferior e ilion sobre el acetábulo \n\n<color=#ffff00ff>INSERCIÓN</color>: tendón del cuádriceps en la rótula, tuberosidad tibial por el ligamento rotuliano \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio femoral \n\n<color=#ffff00ff>ACCIONES</color>: extiende la rodilla y flexiona la cadera"
,
"<color=#ffff00ff>ORIGEN</color>: espina ilíaca anterosuperior \n\n<color=#ffff00ff>INSERCIÓN</color>: cara medial superior de la tibia (pata de ganso) \n\n"
+"<color=#ffff00ff>NERVIO</color>: ramas del nervio femoral (L2, L3) \n\n<color=#ffff00ff>ACCIONES</color>: flexiona la cadera y la rodilla, rota el muslo hacia fuera"
,
"<color=#ffff00ff>ORIGEN</color>: sobre los cóndilos lateral y medial del fémur \n\n<color=#ffff00ff>INSERCIÓN</color>: calcáneo por el tendón de Aquiles \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio tibial (S1, S2) \n\n<color=#ffff00ff>ACCIONES</color>: flexión plantar del pie, flexiona la rodilla"
,
"<color=#ffff00ff>ORIGEN</color>: cuerpo de la tibia \n\n<color=#ffff00ff>INSERCIÓN</color>: cuneiforme medial y primer metatarsiano \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio peroneo profundo \n\n<color=#ffff00ff>ACCIONES</color>: flexión dorsal e inversión del pie"
,
"<color=#ffff00ff>ORIGEN</color>: cara dorsal del calcáneo \n\n<color=#ffff00ff>INSERCIÓN</color>: falanges medias de los dedos 2, 3 y 4 \n\n"
+"<color=#ffff00ff>NERVIO</color>: nervio peroneo profundo \n\n<color=#ffff00ff>ACCIONES</color>: extiende los dedos 2 a 4"
};

}
