using System.Windows.Forms;

//Daten für das Programm

class DatenKlasse
{
    public static string globalJahr;
    //global für den ausgewählten Buchungskreis holen.	
    public static string globalBuchungskreis;
    //globale Variable ob importiert wird oder nicht
    public static string globalImport;
    //globale Variable um zu schauen ob neue Buchungskreise von Privaten oder Vereinen angelegt werden.
    public static int globalKtoRvon;

    static DatenKlasse()
    {
    }
}
