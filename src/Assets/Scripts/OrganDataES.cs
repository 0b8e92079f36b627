/*
 * Keeps each organ's English key, Spanish name and Spanish description in three arrays that line
 * up by index, so all three need the same length and the same order.
 */
using UnityEngine;

public class OrganDataES
{
    public string[] namesEN =
    {
        "heart",
        "stomach",
        "trachea",
    };

    public string[] namesES =
    {
        "corazón",
        "estómago",
        "tráquea",
    };

    public string[] detailsES =
    {
        "Órgano muscular en el centro del pecho que bombea la sangre por los vasos del cuerpo.",
        "Órgano hueco entre el esófago y el duodeno donde los alimentos se mezclan y se digieren con ácido y enzimas.",
        "Tubo de anillos de cartílago que lleva el aire de la laringe a los bronquios.",
    };
}
