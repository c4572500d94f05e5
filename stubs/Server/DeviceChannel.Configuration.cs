// Stand-in for the video management server's DeviceChannel object: the settings it keeps as parameter blocks.

using System.Collections.Generic;

namespace CentralServer
{
    public partial class DeviceChannel
    {
        public DewarpConfig GetDewarpConfig()
        {
            return ParameterHelper.Decode<DewarpConfig>(this);
        }

        public void SetDewarpConfig(DewarpConfig configuration)
        {
            configuration.Encode(this);
        }

        /// <summary>
        /// The channel's motion grid; a grid that detects motion everywhere while none is stored.
        /// </summary>
        public MotionGrid GetMotionGrid()
        {
            var grid = ParameterHelper.Decode<MotionGrid>(this);
            return grid.Width > 0 && grid.Height > 0 && grid.DataArray?.Length == grid.Width * grid.Height ? grid : MotionGrid.CreateDefault();
        }

        public void SetMotionGrid(MotionGrid grid)
        {
            grid.Encode(this);
        }

        public PosOverlayConfig GetPosOverlayConfig()
        {
            return ParameterHelper.Decode<PosOverlayConfig>(this);
        }

        public void SetPosOverlayConfig(PosOverlayConfig configuration)
        {
            configuration.Encode(this);
        }

        public ChannelAudioInput GetAudioInput()
        {
            return ParameterHelper.Decode<ChannelAudioInput>(this);
        }

        public void SetAudioInput(ChannelAudioInput audioInput)
        {
            audioInput.Encode(this);
        }

        public List<ChannelDigitalInput> GetDigitalInputs()
        {
            return ParameterHelper.Decode<List<ChannelDigitalInput>>(this);
        }

        public void SetDigitalInputs(List<ChannelDigitalInput> inputs)
        {
            inputs.Encode(this);
        }
    }
}
