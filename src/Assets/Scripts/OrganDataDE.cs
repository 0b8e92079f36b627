/*
 * Holds three parallel arrays that give each organ an English key, a German name and a German
 * description, matched by index, so an entry must be added or removed at the same place in all
 * three.
 */
using UnityEngine;

public class OrganDataDE
{
    public string[] namesEN =
    {
        "heart",
        "stomach",
        "trachea",
    };

    public string[] namesDE =
    {
        "Herz",
        "Magen",
        "Luftröhre",
    };

    public string[] detailsDE =
    {
        "Muskulöses Organ in der Mitte der Brust, das das Blut durch die Gefäße des Körpers pumpt.",
        "Hohlorgan zwischen Speiseröhre und Zwölffingerdarm, in dem die Nahrung durchmischt und von Säure und Enzymen verdaut wird.",
        "Röhre aus Knorpelringen, die die Luft vom Kehlkopf zu den Bronchien leitet.",
    };
}
