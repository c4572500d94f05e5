/*
 * Idle state of a channel element: Open (0) or Closed (1).
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public  enum IdleState
    {
        Open,

        Closed
    }
}
