/*
 * Gives a button a shade-specific view of its stored mode, where ShadeMode reads and writes the
 * same row value that ButtonMode and ButtonModeInt use. The ButtonMode and ButtonModeInt setters
 * raise ShadeMode whenever the stored number moves, and the ShadeMode setter raises all three
 * names. SetButtonType lets the base change the type first, then replaces a mode that has no
 * member in the enum that fits the new type.
 */
using System;

using System.ComponentModel;
using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using GARRIVAN.Bacnet;

namespace GARRIVAN.Domain.Components.DeviceComponents
{
    public class ShadeButton : Button, INotifyPropertyChanged
    {
        internal ShadeButton(Project project, ButtonRow buttonRow): base(project, buttonRow) 
        {
        }

        public GARRIVAN.DeviceTypes.ButtonModeShadeEnum ShadeMode
        {
            // The stored value is cast to byte first, so only its low eight bits choose the shade
            // member. A number with no named member still comes back as an unnamed enum value.
            get { return (ButtonModeShadeEnum)(byte)buttonRow.ButtonModeInt; }
            set
            {
                if (ShadeMode == value)
                    return;

                // Writes the row directly instead of going through the base setters, which is why
                // the lines below raise the base property names themselves.
                buttonRow.ButtonModeInt = (int)value;

                NotifyPropertyChanged("ShadeMode");
                NotifyPropertyChanged("ButtonMode");
                NotifyPropertyChanged("ButtonModeInt");
            }
        }

        public override GARRIVAN.DeviceTypes.ButtonModeEnum ButtonMode
        {
            get
            {
                return base.ButtonMode;
            }
            set
            {
                // Captured before the base setter runs, so ShadeMode is announced only when the
                // stored number really changes.
                var previousButtonModeInt = ButtonModeInt;

                base.ButtonMode = value;

                if (ButtonModeInt != previousButtonModeInt)
                {
                    NotifyPropertyChanged("ShadeMode");
                }
            }
        }

        public override byte ButtonModeInt
        {
            get
            {
                return base.ButtonModeInt;
            }
            set
            {
                // Same approach as ButtonMode: compare against the value read before the base
                // setter ran.
                var previousButtonModeInt = ButtonModeInt;

                base.ButtonModeInt = value;

                if (ButtonModeInt != previousButtonModeInt)
                {
                    NotifyPropertyChanged("ShadeMode");
                }
            }
        }

        /// <summary>
        /// Sets button type and resets button modes that are not valid for the resulting button type.
        /// Each ButtonType has a unique set of valid ButtonModeEnums and this is enforced in the UI.
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="profileId"></param>
        public override void SetButtonType(ButtonTypeEnum buttonType, byte profileId)
        {
            base.SetButtonType(buttonType, profileId);

            //  if orphaned button, reset to unassigned
            if (GetButtonType(profileId) == ButtonTypeEnum.NOT_VISIBLE)
            {
                if (!Enum.IsDefined(typeof(ButtonModeEnum), ButtonMode))
                {
                    ButtonMode = ButtonModeEnum.UNASSIGNED;
                }
            }
            else if (GetButtonType(profileId) == ButtonTypeEnum.Shade && !IsRocker)
            {
                // A shade mode with no named ButtonModeShadeEnum member becomes Stop, and that
                // assignment raises all three mode notices.
                if (!Enum.IsDefined(typeof(ButtonModeShadeEnum), ShadeMode))
                {
                    ShadeMode = ButtonModeShadeEnum.Stop;
                }
            }
        }
    }
}
