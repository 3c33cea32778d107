namespace RCF
{
    /// <summary>
    /// A radio as the emulators and the server see it: its state, its controls by name, and an
    /// event for each kind of change.
    /// </summary>
    public interface IRadio
    {
        RadioState RadioState { get; }

        string GetFrequency();
        string GetFrequencyB();
        string GetBand();
        string GetButton(string name);
        string GetDropdown(string name);
        string GetSlider(string name);
        string GetSmeter();
        string GetSmeterB();

        void SetFrequency(string frequency);
        void SetFrequencyB(string frequency);
        void SetButton(string name, string value);
        void SetDropdown(string name, string value);
        void SetSlider(string name, string value);
        void SetMessage(string name, string value);

        event ItemDataEventHandler Frequency;
        event ItemDataEventHandler FrequencyB;
        event ItemDataEventHandler Smeter;
        event ItemDataEventHandler Buttons;
        event ItemDataEventHandler Button;
        event ItemDataEventHandler Dropdown;
        event ItemDataEventHandler Slider;
    }
}
