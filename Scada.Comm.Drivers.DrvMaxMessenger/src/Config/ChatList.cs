using System.Collections;
using Scada.ComponentModel;

namespace Scada.Comm.Drivers.DrvMaxMessenger.Config
{
    /// <summary>
    /// Represents a list of chats.
    /// <para>Представляет список чатов.</para>
    /// </summary>
    [Serializable]
    internal class ChatList : List<ChatOptions>, ITreeNode
    {
        /// <summary>
        /// Gets or sets the parent of the node in the tree.
        /// </summary>
        ITreeNode ITreeNode.Parent
        {
            get
            {
                // The list is the root of its tree, so it never has a parent and assigning one is
                // rejected.
                return null;
            }
            set
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Gets the node's children.
        /// </summary>
        IList ITreeNode.Children
        {
            get
            {
                // The chats themselves are the children, so tree operations act directly on this
                // list.
                return this;
            }
        }
    }
}
