/*
 * Subclasses DragUI without adding or overriding any members of its own.
 */
using UnityEngine;

public class DragUi_Skill : DragUI
{

}
