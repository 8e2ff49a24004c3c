/*
 * Forms the common base for DDI operation primitives, holding a destination, a single task info
 * and ordered child lists of containers, remote AEs, tasks, levels and log entries. Loading
 * dispatches each XML attribute and child element by case-insensitive name. It builds the matching
 * child, lets the child parse itself and attaches it through an Append method that points it back
 * at this primitive. Writing runs the base output first and then serialises the same lists. Names
 * not handled here fall through to the base Primitive.
 */
using ACL.Sys;
using BRARETIA.IO.DOX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace BRARETIA.IO.DDI
{
    public abstract class DDIPrimitive : Primitive
    {

        public string Destination { get; set; }

        /// <summary>
        /// The lists are created once and are readonly. The Append methods set each child's
        /// back-reference, which a direct Add would skip. The Has, First and Last helpers give
        /// false or null on an empty list.
        /// </summary>
        public readonly List<DDIContainer> ContainerList = new List<DDIContainer>();
        public bool HasContainers => ContainerList?.Any() == true;
        public DDIContainer FirstContainer => ContainerList?.FirstOrDefault();
        public DDIContainer LastContainer => ContainerList?.LastOrDefault();

        public readonly List<DDIRemoteAE> RemoteAEList = new List<DDIRemoteAE>();
        public bool HasRemoteAEs => RemoteAEList?.Any() == true;
        public DDIRemoteAE FirstRemoteAE => RemoteAEList?.FirstOrDefault();
        public DDIRemoteAE LastRemoteAE => RemoteAEList?.LastOrDefault();

        public readonly List<DDITask> TaskList = new List<DDITask>();
        public bool HasTasks => TaskList?.Any() == true;
        public DDITask FirstTask => TaskList?.FirstOrDefault();
        public DDITask LastTask => TaskList?.LastOrDefault();

        /// <summary>
        /// Holds one task info only, so a second loaded task info element replaces the first.
        /// </summary>
        public DDITaskInfo TaskInfo { get; set; }

        public readonly List<DOXLevel> LevelList = new List<DOXLevel>();
        public bool HasLevels => LevelList?.Any() == true;
        public DOXLevel FirstLevel => LevelList?.FirstOrDefault();
        public DOXLevel LastLevel => LevelList?.LastOrDefault();

        public readonly List<DDILogEntry> LogEntryList = new List<DDILogEntry>();
        public bool HasLogEntries => LogEntryList?.Any() == true;
        public DDILogEntry FirstLogEntry => LogEntryList?.FirstOrDefault();
        public DDILogEntry LastLogEntry => LogEntryList?.LastOrDefault();

        /// <summary>
        /// Null input is ignored silently. Otherwise the back-reference is set before the item is
        /// added, so every appended container points at its owning primitive, and the other Append
        /// methods follow the same pattern.
        /// </summary>
        public void AppendContainer(DDIContainer container)
        {
            if (container == null) return;
            container.Primitive = this;

            ContainerList.Add(container);
        }

        public void AppendRemoteAE(DDIRemoteAE remoteae)
        {
            if (remoteae == null) return;
            remoteae.Primitive = this;

            RemoteAEList.Add(remoteae);
        }

        public void AppendTask(DDITask task)
        {
            if (task == null) return;
            task.Primitive = this;

            TaskList.Add(task);
        }

        /// <summary>
        /// Levels get their owner through Parent instead of a Primitive property.
        /// </summary>
        public void AppendLevel(DOXLevel level)
        {
            if (level == null) return;
            level.Parent = this;

            LevelList.Add(level);
        }

        public void AppendLogEntry(DDILogEntry logentry)
        {
            if (logentry == null) return;
            logentry.Primitive = this;

            LogEntryList.Add(logentry);
        }

        /// <summary>
        /// Destination is written only when non-empty, so both null and an empty string leave the
        /// attribute out, and the base attributes follow.
        /// </summary>
        protected override void GenXmlAttributes(XmlPosElement xmlPrimitive, bool verbose)
        {
            if (xmlPrimitive == null) return;

            if (!string.IsNullOrEmpty(Destination)) xmlPrimitive.SetAttribute("destination", Destination);

            base.GenXmlAttributes(xmlPrimitive, verbose);
        }

        /// <summary>
        /// Base elements are emitted before any child of this class.
        /// </summary>
        protected override void GenXmlElements(XmlPosElement xmlPrimitive, bool verbose)
        {
            if (xmlPrimitive == null) return;

            base.GenXmlElements(xmlPrimitive, verbose);

            // Children need an XmlPosDocument to build their nodes. If the owner document is of
            // any other type, the method returns after the base output and writes no children.
            if (((XmlNode)xmlPrimitive).OwnerDocument is not XmlPosDocument XmlPosDocument) return;

            // Output order is containers, remote AEs, tasks, log entries, task info and then levels. The
            // loader accepts any order, so this order is only what readers of the output see.
            foreach (DDIContainer container in ContainerList)
            {
                // A child whose GenXml returns null is skipped, so the output can hold fewer nodes
                // than the list.
                XmlNode xmlContainer = container.GenXml(XmlPosDocument, verbose);
                if (xmlContainer == null) continue;

                ((XmlNode)xmlPrimitive).AppendChild(xmlContainer);
            }

            foreach (DDIRemoteAE remoteAE in RemoteAEList)
            {
                XmlNode xmlRemoteAE = remoteAE.GenXml(XmlPosDocument, verbose);
                if (xmlRemoteAE == null) continue;

                ((XmlNode)xmlPrimitive).AppendChild(xmlRemoteAE);
            }

            foreach (DDITask task in TaskList)
            {
                XmlNode xmlTask = task.GenXml(XmlPosDocument, verbose);
                if (xmlTask == null) continue;

                ((XmlNode)xmlPrimitive).AppendChild(xmlTask);
            }

            foreach (DDILogEntry logEntry in LogEntryList)
            {
                XmlNode xmlLogEntry = logEntry.GenXml(XmlPosDocument, verbose);
                if (xmlLogEntry == null) continue;

                ((XmlNode)xmlPrimitive).AppendChild(xmlLogEntry);
            }

            // Task info is written only when one is set.
            if (TaskInfo != null) ((XmlNode)xmlPrimitive).AppendChild(TaskInfo.GenXml(XmlPosDocument, verbose));

            // Level output is not null-checked the way the other children are.
            foreach (DOXLevel level in LevelList)
            {
                XmlNode xmlLevel = level.GenXml(XmlPosDocument);
                ((XmlNode)xmlPrimitive).AppendChild(xmlLevel);
            }
        }

        /// <summary>
        /// Names match case-insensitively, so "Dest" and "DESTINATION" both set Destination, while
        /// a null name matches nothing and goes to the base. Any exception, from here or from the
        /// base, is logged as critical and reported as false instead of being thrown.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "dest":
                    case "destination":
                        Destination = val;
                        return true;

                    default:
                        return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        /// <summary>
        /// A null element is rejected with false before any name is examined. Each recognised name,
        /// long or short, builds the child with this primitive as owner, lets it load its own
        /// content and attaches it. The destination element and the destination attribute write the
        /// same property, so whichever is loaded last wins, and unknown names go to the base.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case "dest":
                case "destination":
                    Destination = element.InnerText;
                    return true;

                case "container":
                case "c":
                    DDIContainer container = new DDIContainer(this);
                    container.LoadXml(element);
                    AppendContainer(container);
                    return true;

                case "rae":
                case "remoteae":
                    DDIRemoteAE remoteAE = new DDIRemoteAE(this);
                    remoteAE.LoadXml(element);
                    AppendRemoteAE(remoteAE);
                    return true;

                case "task":
                case "t":
                    DDITask task = new DDITask(this);
                    task.LoadXml(element);
                    AppendTask(task);
                    return true;

                case "info":
                case "taskinfo":
                case "i":
                    DDITaskInfo taskInfo = new DDITaskInfo(this);
                    taskInfo.LoadXml(element);
                    TaskInfo = taskInfo;
                    return true;

                // Five aliases map to a log entry, including the one-letter "e".
                case "lge":
                case "logentry":
                case "le":
                case "entry":
                case "e":
                    DDILogEntry logEntry = new DDILogEntry(this);
                    logEntry.LoadXml(element);
                    AppendLogEntry(logEntry);
                    return true;

                case "level":
                case "l":
                    // The generic level tag goes through DOXLevel.Load with the validation object,
                    // while the named tags below construct a specific level type directly, and all
                    // of them end up in LevelList.
                    DOXLevel level = DOXLevel.Load(this, element, validation);
                    AppendLevel(level);
                    return true;

                case "application":
                case "ae":
                    DOXApplication application = new DOXApplication(this);
                    application.LoadXml(element, validation);
                    AppendLevel(application);
                    return true;

                case "transaction":
                    DOXTransaction transaction = new DOXTransaction(this);
                    transaction.LoadXml(element, validation);
                    AppendLevel(transaction);
                    return true;

                case "history":
                    DOXHistory history = new DOXHistory(this);
                    history.LoadXml(element, validation);
                    AppendLevel(history);
                    return true;

                case "patient":
                    DOXPatient patient = new DOXPatient(this);
                    patient.LoadXml(element, validation);
                    AppendLevel(patient);
                    return true;

                case "study":
                    DOXStudy study = new DOXStudy(this);
                    study.LoadXml(element, validation);
                    AppendLevel(study);
                    return true;

                case "series":
                    DOXSeries series = new DOXSeries(this);
                    series.LoadXml(element, validation);
                    AppendLevel(series);
                    return true;

                case "image":
                    DOXImage image = new DOXImage(this);
                    image.LoadXml(element, validation);
                    AppendLevel(image);
                    return true;
            }
            return base.LoadXmlElements(name, element, validation);
        }
    }
}
