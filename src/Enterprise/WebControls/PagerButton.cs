/*
 * Byte-backed public enum of pager button kinds; None is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
    public enum PagerButton : byte { None, PreviousPage, NextPage, PreviousRange, NextRange, FirstPage, LastPage, JumpPage }
}
