/*
 * Distinguishes user nodes, album nodes and all other node kinds.
 */
namespace ZensaZa.Facebook
{
    enum NodeType { User, Album, Other }
}
