/*
 * Keeps organ names and their descriptions as two arrays read together by index, so details[i]
 * describes names[i].
 */
using UnityEngine;

public class OrganData
{
    public string[] names = { "heart"
,"stomach"
,"trachea"
};

    public string[] details = {"Muscular organ in the middle of the chest that pumps the blood through the vessels of the body."
,"Hollow organ between the esophagus and the duodenum where food is mixed and digested by acid and enzymes."
,"Tube of cartilage rings that carries air from the larynx to the bronchi."
};

}
