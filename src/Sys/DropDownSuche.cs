/*
 * Filters a dropdown's items as the user types. A caller builds it with a start list and assigns
 * SearchFunc, plus WorkspaceFunc for workspace searches. Change stores the typed text in Input and
 * replaces ResultList with the search result, or restores a default list when the text is empty.
 * Accept then copies the first result into the command's Result. Static helpers build a regex from
 * search text and test strings against it.
 */
using ACL.Data;
using ACL.Sys;
using ACL.UI.Manager;
using BRARETIA.IO.Log;
using BRARETIA.Model;
using BRARETIA.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BRARETIA.Sys
{
    public class DropDownSuche<T>
    {
        #region Properties

        public string Input { get; set; }

        public bool HasResult
        {
            get
            {
                // False when ResultList is null or empty.
                return ResultList?.Any() ?? false;
            }
        }
        public List<T> StartList { get; } = new List<T>();
        public List<T> ResultList { get; set; } = new List<T>();

        #endregion

        #region Ctor/Dtor

        public DropDownSuche(List<T> startList)
        {
            // StartList gets its own copy, while ResultList holds the caller's list object itself,
            // so later edits the caller makes to that list show up in ResultList but not in
            // StartList.
            StartList = startList.ToList();
            ResultList = startList;
        }

        #endregion        

        /// <summary>
        /// WorkspaceFunc picks candidate items from a workspace, and SearchFunc filters candidates
        /// by the input text into a new result list.
        /// </summary>
        public Func<Workspace, IEnumerable<T>> WorkspaceFunc { get; set; }
        public Func<string, IEnumerable<T>, List<T>> SearchFunc { get; set; }

        #region StaticFunction(s)

        public static bool IsMatch(Regex regex, string inputstring)
        {
            // Null or empty strings never count as a match, so the regex is not run on them.
            if (string.IsNullOrEmpty(inputstring))
            {
                return false;
            }
            return regex.IsMatch(inputstring);
        }
        public static Regex Regex(string searchtext)
        {
            return AsposeService.GoogleRegex(searchtext);
        }
        public static void Search(DropDownSuche<T> search, Workspace workspace)
        {
            // A missing workspace, search or WorkspaceFunc, or empty Input, leaves ResultList
            // unchanged rather than clearing it.
            if (workspace == null || search == null || search.WorkspaceFunc == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(search.Input))
            {
                return;
            }
            IEnumerable<T> items = search.WorkspaceFunc(workspace);
            Search(search, items);
        }
        public static void Search(DropDownSuche<T> search, IEnumerable<T> items)
        {
            if (items.IsNullOrEmpty() || search == null || search.SearchFunc == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(search.Input))
            {
                return;
            }
            
            // Only reached with non-empty Input and candidates, so the previous result stays in
            // place in every other case.
            search.ResultList = search.SearchFunc(search.Input, items);
        }

        #endregion

        #region BusinessLogic - Change/Accept

        public bool Accept(Command cmd)
        {
            if (cmd?.Element == null || string.IsNullOrWhiteSpace(cmd?.Element?.ID))
            {
                return true;
            }
            // Result is set only when text was typed and at least one match exists; otherwise
            // cmd.Result is not touched.
            if (!string.IsNullOrEmpty(Input) && ResultList?.Any() == true)
            {
                cmd.Result = ResultList.First();
            }
            return true;
        }

        public bool Change(Command cmd)
        {
            if (cmd?.Element == null || string.IsNullOrWhiteSpace(cmd?.Element?.ID))
            {
                return false;
            }

            string text = cmd.Text;

            if (string.IsNullOrEmpty(text))
            {
                Input = null;
                // Clearing the text restores the full start list as the result.
                ResultList = StartList;
            }
            else
            {
                Timer timer = new Timer();
                Input = text;
                // Each change filters the whole StartList again, not the previous result.
                Search(this, StartList);
                Log.Debug($"{GetType().Name} {typeof(T)} '{cmd.Element?.ID}' Text[{text}]: Search in List {timer.MilliSeconds} ms (Found: {ResultList.Count:N0})");
            }
            return true;
        }
        /// <summary>
        /// Here empty text restores the caller's defaultList, and other text searches the items
        /// WorkspaceFunc draws from the workspace.
        /// </summary>
        public bool Change(Command cmd, List<T> defaultList, Workspace workspace)
        {
            if (cmd?.Element == null || string.IsNullOrWhiteSpace(cmd?.Element?.ID))
            {
                return false;
            }

            string text = cmd.Text;

            if (string.IsNullOrEmpty(text))
            {
                Input = null;
                ResultList = defaultList;
            }
            else
            {
                Timer timer = new Timer();
                Input = text;
                Search(this, workspace);
                Log.Debug($"{GetType().Name} {typeof(T)} '{cmd.Element?.ID}' Text[{text}]: Search in Workspace {timer.MilliSeconds:N0} ms (Found: {ResultList.Count:N0})");
            }
            return true;
        }
        

        #endregion
    }
}
