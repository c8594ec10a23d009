// Stands in for a Lync SDK conversation (line formats in LyncClient.cs): a call between the user and
// one contact, with its audio-video and instant-message modalities.
using System;
using System.Collections.Generic;
using Microsoft.Lync.Model.Conversation.AudioVideo;

namespace Microsoft.Lync.Model.Conversation
{
    public class Conversation
    {
        internal readonly string m_id;
        private readonly ConversationManager m_manager;
        private readonly AVModality m_audioVideo;
        private readonly Dictionary<ModalityTypes, Modality> m_modalities = new Dictionary<ModalityTypes, Modality>();
        private readonly List<Participant> m_participants = new List<Participant>();
        // A conference would carry its history here; a call between two does not.
        private readonly Dictionary<ConversationProperty, object> m_properties = new Dictionary<ConversationProperty, object>();
        private volatile ConversationState m_state = ConversationState.Active;

        public event EventHandler<ConversationActionAvailabilityEventArgs> ActionAvailabilityChanged;
        public event EventHandler<ConversationStateChangedEventArgs> StateChanged;

        internal Conversation(ConversationManager manager, string id, string contactName)
        {
            m_manager = manager;
            m_id = id;
            m_audioVideo = new AVModality(this);
            m_modalities[ModalityTypes.AudioVideo] = m_audioVideo;
            m_modalities[ModalityTypes.InstantMessage] = new Modality(this);
            m_participants.Add(new Participant(new Contact(Environment.UserName)));
            m_participants.Add(new Participant(new Contact(contactName)));
            m_properties[ConversationProperty.ShowHistory] = null;
        }

        public IDictionary<ModalityTypes, Modality> Modalities
        {
            get { return m_modalities; }
        }

        public IList<Participant> Participants
        {
            get { return m_participants; }
        }

        public IDictionary<ConversationProperty, object> Properties
        {
            get { return m_properties; }
        }

        public ConversationState State
        {
            get { return m_state; }
        }

        internal AVModality AudioVideo
        {
            get { return m_audioVideo; }
        }

        /// <summary>The far end holding the call takes the Hold action away; resuming gives it back.</summary>
        internal void SetHoldAvailable(bool isAvailable)
        {
            if (ActionAvailabilityChanged != null)
            {
                ActionAvailabilityChanged(this, new ConversationActionAvailabilityEventArgs(ConversationAction.Hold, isAvailable));
            }
        }

        /// <summary>
        /// The call is over and the conversation closes. One that was never answered offers Hold
        /// again as it goes inactive.
        /// </summary>
        internal void End(bool unanswered)
        {
            m_state = ConversationState.Inactive;
            if (StateChanged != null) StateChanged(this, new ConversationStateChangedEventArgs());
            if (unanswered)
            {
                SetHoldAvailable(true);
            }
            m_manager.Remove(this);
        }
    }
}
