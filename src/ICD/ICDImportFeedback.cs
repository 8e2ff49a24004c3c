using ACL.Sys;
using BRARETIA.IO;
using BRARETIA.IO.Log;
using System.Collections.Generic;

namespace BRARETIA.ICD
{
    /// <summary>
    /// Auswertung von Formularimporten 
    /// </summary>
    public class ICDImportFeedback
    {
        /// <summary>
        /// Alle Klassen, deren Daten ohne Einschränkung verwendet werden können.
        /// </summary>
        public List<ICDClass> _ClassList_DataOk;
        /// <summary>
        /// Alle Klassen, deren Daten ohne Einschränkung verwendet werden können.
        /// </summary>
        public List<ICDClass> ClassList_DataOk
        {
            get { return _ClassList_DataOk; }
        }
        /// <summary>
        /// Fehlerhafte Datensätze
        /// </summary>
        public List<ICDClass> _ClassList_DataError;
        /// <summary>
        /// Fehlerhafte Datensätze
        /// </summary>
        public List<ICDClass> ClassList_DataError
        {
            get { return _ClassList_DataError; }
        }

        /// <summary>
        /// Objekt wird ohne Benchmarking erzeugt
        /// </summary>
        /// <param name="import"></param>
        public ICDImportFeedback(ICDImport import)
            :this(import, null)
        {
        }
        /// <summary>
        /// Erzeugt ein Feedback-Objekt für die Bewertung der Import-Instanz
        /// und bewertet dabei 
        /// <para>- welche Importklassen ohne Einschränkung nutzbar sind</para>
        /// <para>- welche Importklassen fehlerhaft sind</para>
        /// </summary>
        /// <param name="import"></param>
        public ICDImportFeedback(ICDImport import, ProgressInfo refreshInfo)
        {
            // Timing is only used for the debug log at the end.
            Timer time = new Timer();
            // Without a caller-supplied progress, a local one sized two steps per class plus one
            // is used.
            if (refreshInfo == null)
            {
                refreshInfo = new ProgressInfo(0);
                refreshInfo?.SetLength(2 * import.ClassList.Count + 1);
            }

            List<ICDClass> okClassList = new List<ICDClass>();
            List<ICDClass> errorClassList = new List<ICDClass>();
            // Iterates a copy so the class list can change during the evaluation without breaking
            // the loop.
            foreach (ICDClass icdClass in import.ClassList.ToArray())
            {
                refreshInfo?.Incriment();
                // Classes that are neither fully ok nor in error (e.g. warnings only) end up in
                // neither list.
                if (icdClass.LoadValidation.Ok
                && icdClass.CheckValidation.Ok)
                {
                    okClassList.Add(icdClass);
                }
                else if (icdClass.LoadValidation.Error
                || icdClass.CheckValidation.Error)
                {
                    //Eine Klassen-Instanz mit Fehlern wird nie importiert
                    errorClassList.Add(icdClass);
                }
                refreshInfo?.Incriment();
            }
            // Both lists are assigned only after the loop, so the results are never partially
            // filled.
            _ClassList_DataOk = okClassList;
            _ClassList_DataError = errorClassList;
            // Logs the evaluation time.
            Log.Debug($"Feedback: {time.MilliSeconds}ms");
        }
    }
}
