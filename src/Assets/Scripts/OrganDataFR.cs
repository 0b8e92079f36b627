/*
 * Pairs each organ's English key with its French name and French description through a shared
 * index across three arrays, so an entry changed in one needs the same place in the others.
 */
using UnityEngine;

public class OrganDataFR
{
    public string[] namesEN =
    {
        "heart",
        "stomach",
        "trachea",
    };

    public string[] namesFR =
    {
        "cœur",
        "estomac",
        "trachée",
    };

    public string[] detailsFR =
    {
        "Organe musculaire au milieu de la poitrine qui pompe le sang dans les vaisseaux du corps.",
        "Organe creux entre l'œsophage et le duodénum où les aliments sont brassés et digérés par l'acide et les enzymes.",
        "Tube d'anneaux de cartilage qui conduit l'air du larynx aux bronches.",
    };
}
