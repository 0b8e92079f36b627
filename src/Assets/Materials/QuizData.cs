/*
 * Describes the quiz regions of four body systems as groups of parallel arrays. Each system has a
 * label array, a Data array of comma-separated names, a HideObj array of comma-separated object
 * names or the literal "NONE", and a NameList array of comma-separated structure names. One index
 * selects a region across all four arrays of a system; for example, skeletal index 3 is "upper
 * limb", with "Upper limb,Shoulder girdle", a list of right-side arm bones, and twenty names.
 * Within each system every array has the same length (5 skeletal, 10 muscular, 3 circulatory, 2
 * nervous), and adding a region must keep them aligned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The class has no methods, and entries are plain strings whose items are separated by commas, so
/// a single name containing a comma cannot be stored here.
/// </summary>
public class QuizData
{
	//skeletal name
	public string[] skeletalName = {"skull","skull internal","rib & spine","upper limb","pelvis & lower limb"};
	/// <summary>
	/// Entries 0 and 1 are both "Skull", so the skull and skull-internal regions share the same
	/// names and differ only through skeletalHideObj, whose entry 1 lists the outer skull bones.
	/// </summary>
	public string[] skeletalData = {"Skull","Skull","Thoracic cage,Spine","Upper limb,Shoulder girdle","Lower limb,Pelvic girdle"}; 
	/// <summary>
	/// Names here carry side suffixes " L" and " R", unlike skeletalNameList, so "Clavicle" there
	/// and "Clavicle R" here are different strings. Entry 3 lists only right-side shoulder, hand
	/// and arm bones.
	/// </summary>
	public string[] skeletalHideObj = {"NONE",
		"Frontal,Maxilla L,Maxilla R,Nasal L,Nasal R,Occipital,Parietal L,Parietal R,Temporal L,Temporal R,Zygomatic L,Zygomatic R",
		"NONE",
		"Clavicle R,Scapula R,1st Distal phalanx R,1st Metacarpal R,1st Proximal phalanx R,2nd Distal phalanx R,2nd Metacarpal R,2nd Middle phalanx R," +
		"2nd Proximal phalanx R,3rd Distal phalanx R,3rd Metacarpal R,3rd Middle phalanx R,3rd Proximal phalanx R,4th Distal phalanx R,4th Metacarpal R," +
		"4th Middle phalanx R,4th Proximal phalanx R,5th Distal phalanx R,5th Metacarpal R,5th Middle phalanx R,5th Proximal phalanx R,Capitate R," +
		"Hamate R,Lunate R,Pisiform R,Scaphoid R,Trapezium R,Trapezoid R,Triquetral R,Humerus R,Radius R,Ulna R,conoid ligament R,coracoacromial ligament R," +
		"trapezoid ligament R",
		"NONE"}; 
	/// <summary>
	/// Each entry is the name pool for the same-index region, without side suffixes. A name may
	/// appear in more than one entry; Central incisor, Canine and First molar are in both skull
	/// entries.
	/// </summary>
	public string[] skeletalNameList = {"Frontal,Mandible,Maxilla,Nasal,Occipital,Parietal,Canine,Central incisor,First molar,First premolar,lateral incisor," +
		"Second molar,Second premolar,Wisdom,Temporal,Zygomatic",
		"Ethmoid,Inferior nasal concha,Central incisor,Canine,First molar,First premolar,Wisdom,lateral incisor,Lacrimal,Palatine,Sphenoid,Vomer",
		"C01 Atlas,C02 Axis,L01 Vertebra,Sacrum,T01 Vertebra,Body of sternum,Costal cartilages,Floating ribs,Manubrium,True ribs,"+
		"Vertebrochondral ribs,Xiphoid process,C03 Vertebra,Coccyx,L02 Vertebra",
		"Clavicle,Scapula,3rd Distal phalanx,3rd Metacarpal,3rd Middle phalanx,3rd Proximal phalanx,"+
		"Capitate,Hamate,Lunate,Pisiform,Scaphoid,Trapezium,Trapezoid,Triquetral,"+
		"Humerus,Radius,Ulna,conoid ligament,coracoacromial ligament,trapezoid ligament",
		"Femur,Fibula,1st Distal phalanx(foot),1st Metatarsal,1st Proximal phalanx(foot),Calcaneus,Cuboid,Intermediate cuneiform," +
		"Lateral cuneiform,Medial cuneiform,Navicular,Talus,Patella,Tibia,Ilium,Ischium,Pubic symphysis,Pubis," +
		"anterior cruciate ligament,fibular collateral ligament,lateral meniscus,medial collateral ligament,medial meniscus,patellar ligament,posterior cruciate ligament"}; //name list contain all name of regional names

	//muscular name
	public string[] muscularName = {"head","neck","thorax","shoulder","back","arm","arm deep","hip","leg","leg deep"};
	/// <summary>
	/// Entries 5 and 6 (arm, arm deep) share "Upper limb", and entries 8 and 9 (leg, leg deep)
	/// share the four leg names, with entry 9 adding "Foot L". Within each pair, the two regions
	/// differ mainly in what muscularHideObj lists.
	/// </summary>
	public string[] muscularData = {"Expression,Mastication","Neck","Thorax","Shoulder girdle","Back","Upper limb","Upper limb","Hip",
		"Lower leg L,Lower leg R,Upper leg L,Upper leg R","Lower leg L,Lower leg R,Upper leg L,Upper leg R,Foot L"};
	/// <summary>
	/// Entries 5, 6, 8 and 9 end with a trailing comma, so splitting them on ',' yields a final
	/// empty string that a consumer has to tolerate. Entry 5 lists only left-side arm muscles, and
	/// entry 6 holds all of entry 5 plus a set of right-side arm muscles. Likewise, entry 9 holds
	/// all of entry 8 plus further left-side leg muscles.
	/// </summary>
	public string[] muscularHideObj = {"NONE",
		"NONE",
		"Trapezius R",
		"Deltoid R",
		"Semispinalis capitis R",
		"Abductor digiti minimi hand L,Abductor pollicis brevis L,Abductor pollicis longus L,Adductor pollicis L,Anconeus L,Biceps brachii (long head) L," +
		"Biceps brachii (short head) L,Brachialis L,Brachioradialis L,Dorsal interossei L,Extensor carpi radialis brevis L,Extensor carpi radialis longus L," +
		"Extensor carpi ulnaris L,Extensor digitorum L,Extensor indicis L,Extensor pollicis brevis L,Extensor pollicis longus L,Flexor carpi radialis L,"+
		"Flexor carpi ulnaris L,Flexor digiti minimi brevis L,Flexor digitorum profundus L,Flexor digitorum superficialis L,Flexor pollicis brevis L," +
		"Flexor pollicis longus L,Lumbricals L,Opponens digiti minimi L,Opponens pollicis L,Palmar interossei L,Palmaris longus L,"+
		"Pronator quadratus L,Pronator teres L,Supinator L,Triceps (lateral head) L,Triceps (long head) L,Triceps (medial head) L,Extensor digiti minimi L,Palmaris brevis L,",
		"Abductor digiti minimi hand L,Abductor pollicis brevis L,Abductor pollicis longus L,Adductor pollicis L,Anconeus L,Biceps brachii (long head) L,"+
		"Biceps brachii (short head) L,Brachialis L,Brachioradialis L,Dorsal interossei L,Extensor carpi radialis brevis L,Extensor carpi radialis longus L,"+
		"Extensor carpi ulnaris L,Extensor digitorum L,Extensor indicis L,Extensor pollicis brevis L,Extensor pollicis longus L,Flexor carpi radialis L,"+
		"Flexor carpi ulnaris L,Flexor digiti minimi brevis L,Flexor digitorum profundus L,Flexor digitorum superficialis L,Flexor pollicis brevis L,"+
		"Flexor pollicis longus L,Lumbricals L,Opponens digiti minimi L,Opponens pollicis L,Palmar interossei L,Palmaris longus L,"+
		"Pronator quadratus L,Pronator teres L,Supinator L,Triceps (lateral head) L,Triceps (long head) L,Triceps (medial head) L,"+
		"anconeus R,Biceps brachii R,Brachioradialis R,Extensor carpi radialis longus R,Extensor carpi ulnaris R,Extensor digitorum R,Flexor carpi radialis R,"+
		"Flexor carpi ulnaris R,Flexor digitorum superficialis R,Palmaris longus R,Triceps (lateral head) R,Triceps (long head) R,Triceps (medial head) R,"+
		"Extensor digiti minimi L,Palmaris brevis L,",
		"Gluteus maximus R",
		"Adductor brevis R,Adductor longus R,Adductor magnus R,Extensor digitorum longus R,Extensor hallucis longus R,Flexor digitorum longus R," +
		"Flexor hallucis longus R,Abductor hallucis L,Extensor digitorum brevis L,Abductor digiti minimi foot R,Abductor hallucis R,Extensor digitorum brevis R,"+
		"Extensor hallucis brevis R,Flexor digitorum brevis R,Flexor hallucis brevis R,Lumbricals foot R,plantar interossei R,Quadratus plantae R,Gastrocnemius R,"+
		"Gracilis R,Biceps femoris (long head) R,Biceps femoris (short head) R,Semimembranosus R,Semitendinosus R,Iliacus R,"+
		"Pectineus R,Peroneus longus R,Peroneus brevis R,Plantaris R,Popliteus R,Psoas major R,Psoas minor R,"+
		"Quadratus lumborum R,Rectus femoris R,Sartorius R,Soleus R,Tensor fasciae latae R,Tibialis anterior R,Tibialis posterior R,"+
		"Vastus intermedius R,Vastus lateralis R,Vastus medialis R,Achilles tendon R,",
		"Adductor brevis R,Adductor longus R,Adductor magnus R,Extensor digitorum longus R,Extensor hallucis longus R,Flexor digitorum longus R," +
		"Flexor hallucis longus R,Abductor hallucis L,Extensor digitorum brevis L,Abductor digiti minimi foot R,Abductor hallucis R,Extensor digitorum brevis R,"+
		"Extensor hallucis brevis R,Flexor digitorum brevis R,Flexor hallucis brevis R,Lumbricals foot R,plantar interossei R,Quadratus plantae R,Gastrocnemius R,"+
		"Gracilis R,Biceps femoris (long head) R,Biceps femoris (short head) R,Semimembranosus R,Semitendinosus R,Iliacus R,"+
		"Pectineus R,Peroneus longus R,Peroneus brevis R,Plantaris R,Popliteus R,Psoas major R,Psoas minor R," +
		"Quadratus lumborum R,Rectus femoris R,Sartorius R,Soleus R,Tensor fasciae latae R,Tibialis anterior R,Tibialis posterior R," +
		"Vastus intermedius R,Vastus lateralis R,Vastus medialis R,Flexor digitorum brevis L,Gastrocnemius L,"+
		"Gracilis L,Biceps femoris L,Semitendinosus L,Peroneus longus L,Rectus femoris L,Sartorius L,Tensor fasciae latae L,"+
		"plantar interossei L,Iliacus L,Psoas major L,Psoas minor L,Quadratus lumborum L,Achilles tendon R,Achilles tendon L,"}; 
	/// <summary>
	/// Each entry lists the structure names for the same-index region, without side suffixes. Names
	/// can repeat across entries; for example, "Abductor pollicis longus" is in both the arm and
	/// arm-deep entries.
	/// </summary>
	public string[] muscularNameList = {"Auricular anterior,Auricular posterior,Auricular superior,Buccinator,Depressor anguli oris," +
		"Depressor labii inferioris,Depressor septi,Frontalis,Levator anguli oris,Levator labii superioris,Mentalis,Nasalis,Orbicularis oculi,"+
		"Orbicularis oris,Platysma,Procerus,Risorius,Zygomaticus major,Zygomaticus minor,Lateral pterygoid,Masseter deep,"+
		"Masseter,medial pterigoid,Temporalis",
		"Digastric,mylohyoid,Omohyoid,Scalene anterior,Scalene medius,Scalene posterior,Splenius capitis,Sternocleidomastoid,Sternohyoid,Sternothyroid,"+
		"Stylohyoid,Thyrohyoid",
		"Diaphragm,External intercostals,Internal intercostals,Levator scapulae,Pectoralis minor,Rhomboid major,Rhomboid minor,Serratus anterior,"+
		"Serratus posterior inferior,Serratus posterior superior,Trapezius",
		"Coracobrachialis,Deltoid,Infraspinatus,Latissimus dorsi,Pectoralis major,Subscapularis,Supraspinatus,Teres major,Teres minor",
		"Iliocostalis,Intertransversarii,Longissimus,Obliquus capitis inferior,Obliquus capitis superior," +
		"Rectus capitis posterior major,Rectus capitis posterior minor,Semispinalis capitis,Semispinalis cervicis,Spinalis,Splenius cervicis",
		"Abductor pollicis longus,Anconeus,Biceps brachii,Brachioradialis,Extensor carpi radialis brevis,Extensor carpi radialis longus," +
		"Extensor carpi ulnaris,Extensor digitorum,Flexor carpi radialis,Flexor carpi ulnaris,Flexor digitorum profundus,Flexor digitorum superficialis,"+
		"Flexor pollicis longus,Palmaris longus,Pronator quadratus,Triceps",
		"Abductor digiti minimi hand,Abductor pollicis brevis,Abductor pollicis longus,Adductor pollicis,"+
		"Brachialis,Dorsal interossei,Extensor carpi radialis brevis," +
		"Extensor indicis,Extensor pollicis brevis,Extensor pollicis longus,"+
		"Flexor digiti minimi brevis,Flexor digitorum profundus,Flexor pollicis brevis," +
		"Flexor pollicis longus,Lumbricals,Palmar interossei,"+
		"Pronator quadratus,Pronator teres,Supinator",
		"Coccygeus,Gemellus inferior,Gemellus superior,Gluteus maximus,Gluteus medius,Gluteus minimus," +
		"Iliococcygeus,Levator ani,Obturator externus,Obturator internus,Piriformis,Quadratus femoris,Sacrotuberous ligament",
		"Adductor longus,Extensor digitorum longus,Gastrocnemius," +
		"Gracilis,Biceps femoris,Semimembranosus,Semitendinosus,Iliacus,"+
		"Pectineus,Peroneus brevis,Psoas major,Psoas minor,"+
		"Rectus femoris,Sartorius,Soleus,Tensor fasciae latae,"+
		"Vastus lateralis",
		"Adductor brevis,Adductor longus,Adductor magnus,Extensor digitorum longus,Flexor digitorum longus," +
		"Lumbricals foot,Semimembranosus,"+
		"Pectineus,Peroneus brevis,Plantaris,Popliteus,"+
		"Soleus,Tibialis anterior,"+
		"Vastus intermedius,Vastus lateralis,Vastus medialis"
	}; 

	//Circulatory name
	public string[] CirculatoryName = {"head & neck","heart","lower limb"};
	/// <summary>
	/// Entry 2 is "c. lower limb" while the label is "lower limb", so the Data string and the
	/// display label cannot be assumed equal; matching code has to read the right array.
	/// </summary>
	public string[] CirculatoryData = {"head & neck","heart","c. lower limb"};
	/// <summary>
	/// Entry 0 names skull bones from the skeletal model, including "Lacrimal L", which
	/// skeletalHideObj entry 1 does not list, so the two lists are kept separately and do not stay
	/// in step on their own.
	/// </summary>
	public string[] CirculatoryHideObj = {
		"Frontal,Lacrimal L,Maxilla L,Maxilla R,Nasal L,Nasal R,Occipital,Parietal L,Parietal R,Temporal L,Temporal R,Zygomatic L,Zygomatic R", //head & neck
		"right ventricle", //heart
		"NONE"}; //lower limb
	/// <summary>
	/// Each region's pool mixes arteries and veins. Entry 1 also includes valves, chambers and the
	/// papillary muscle, so it covers more than vessels.
	/// </summary>
	public string[] CirculatoryNameList = {
		"angular artery,auricular artery,basilar artery,common carotid artery,external carotid artery,facial artery,inferior labial artery,"+
		"internal carotid artery,maxillary artery,occipital artery,superficial temporal artery,superior labial artery,superior thyroid artery,"+
		"vertebral artery,angular vein,external jugular vein,facial vein,inferior sagittal sinus,internal jugular vein,maxillary vein,occipital vein,"+
		"posterior auricular vein,Retromandibular vein,sigmoid sinus,straight sinus,superficial temporal vein,superior labial vein,"+
		"superior petrosal sinus,superior sagittal sinus,transverse sinus,vertebral vein" ,
		"aortic arch,aortic valve,coronary artery,descending aorta,left atrium,left ventricle,mitral valve,papillary muscle,pulmonary artery,pulmonary trunk,"+
		"pulmonary valve,pulmonary veins,right atrium,tricuspid valve,coronary sinus,great cardiac vein,middle cardiac vein,posterior vein of left ventricle",
		"abdominal aorta,anterior tibial artery,circumflex femoral artery,circumflex fibular artery,common iliac artery,external iliac artery,femoral artery,"+
		"fibular artery,inferior lateral genicular artery,inferior medial genicular artery,internal iliac artery,lateral circumflex femoral artery,"+
		"popliteal artery,posterior tibial artery,profunda femoris artery,renal artery,rete articulare genus artery,superior lateral genicular artery,"+
		"superior medial genicular artery,anterior tibial vein,circumflex femoral vein,common iliac vein,dorsal venous arch vein,dorsalis pedis vein,"+
		"external iliac vein,femoral vein,fibular vein,great saphenous vein,inferior vena cava vein,internal iliac vein,medial inferior genicular vein,"+
		"popliteal vein,profunda femoris vein,renal vein,small saphenous vein"}; 

	//Nervous name
	public string[] NervousName = {"brain","brain internal"};
	/// <summary>
	/// Entry 0 lists two names, "brain,peripheral", while entry 1 uses only "brain". The two
	/// regions also differ through NervousHideObj entry 1, which names right-side (R) cortical
	/// parts.
	/// </summary>
	public string[] NervousData = {"brain,peripheral","brain"};
	public string[] NervousHideObj = {
		"NONE", //1
		"frontal lobe R,occipital lobe R,parietal lobe R,primary motor cortex R,primary somatosensory cortex R,temporal lobe R,cingulate cortex R"}; //2
	/// <summary>
	/// Entry 1 shares cerebellum, midbrain, olfactory bulb, optic nerve, pituitary gland and medial
	/// olfactory stria with entry 0, so one name can belong to both regions' pools.
	/// </summary>
	public string[] NervousNameList = {
		"cerebellum,cingulate cortex,frontal lobe,medial olfactory stria,medulla oblongata,midbrain,occipital lobe,olfactory bulb,optic nerve,parietal lobe,"+
		"pituitary gland,pons,primary motor cortex,primary somatosensory cortex,temporal lobe",
		"basal ganglia,cerebellum,corpus callosum,fornix,hippocampus,indusium griseum,medial olfactory stria,midbrain,olfactory bulb,optic nerve,pituitary gland,septal nucleus,thalamus"}; 
	
}
