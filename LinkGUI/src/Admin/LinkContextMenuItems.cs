/*
 * Maps each context-menu command to its localized label, and wraps a command together with the
 * tree item it acts on. The static dictionary is filled once from the resource strings.
 * CustomMenuItem looks up its label there when it is constructed, so only the five commands added
 * there can be used to build an item.
 */
using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    static class ContextMenuCommands
    {
        /// <summary>
        /// Shared by all callers: CommandList returns this same instance, not a copy.
        /// </summary>
        private readonly static Dictionary<ContextMenuCommandsEnum, String> _commands = new Dictionary<ContextMenuCommandsEnum, string>();
        static ContextMenuCommands()
        {  
            _commands.Add(ContextMenuCommandsEnum.Delete, Properties.Resources.Delete);
            _commands.Add(ContextMenuCommandsEnum.AddIntegrations, Properties.Resources.AddIntegrations);
            _commands.Add(ContextMenuCommandsEnum.AddExternalPartners, Properties.Resources.AddExternalPartners);
            _commands.Add(ContextMenuCommandsEnum.AddChildRouting, Properties.Resources.AddChildRouting);
            _commands.Add(ContextMenuCommandsEnum.AddRoutingNode, Properties.Resources.AddRoutingNode);
        }

        public static Dictionary<ContextMenuCommandsEnum, String> CommandList
        {
            get { return _commands; }
        }
       
    }

    public class CustomMenuItem
    {
        protected String _header;
        protected ITreeViewAccess _refItem;
        protected ContextMenuCommandsEnum _selectedCommand;
      
        public CustomMenuItem(ContextMenuCommandsEnum header, ITreeViewAccess _item)
        {
            _selectedCommand = header;
            // The indexer lookup throws KeyNotFoundException for any command the static
            // constructor did not add.
            Header = ContextMenuCommands.CommandList[header];
            RefItem = _item;
        }

        public String Header
        {
            get { return _header; }
            set { _header = value; }
        }
        public ITreeViewAccess RefItem
        {
            get { return _refItem; }
            set { _refItem = value; }
        }

        public ContextMenuCommandsEnum SelectedCommand
        {
            get { return _selectedCommand; }
        }
        
        /// <summary>
        /// Returning the label lets a menu that renders items as text show it without a template.
        /// </summary>
        public override string ToString()
        {
         	return Header;
        }   
    }
}
