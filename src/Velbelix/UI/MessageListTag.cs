/*
 * Holds one message entry for a list. It has name and text strings, reply and photo strings, a
 * long epoch_ value, an icon index, two flags, and object lists used to draw the message and the
 * name.
 */
using System;
using System.Collections.Generic;

namespace Velbelix.UI
{
    public class MessageListTag : ListTag
    {
        public string name_;

        public string text_;

        public string rid_;

        public string photo_url_;

        public string photo_thumbnail_url_;

        public string reply_user_id_;
 
        public string reply_user_;
 
        public string reply_msg_;
 
        public string reply_url_;

        public long epoch_;

        public int image_index_;

        public bool protect_;

        public bool r_protect_;

        // The message and the user's name, split into strings and pictogram images.
        public List<Object> draw_msg_;

        public List<Object> draw_name_;

        public string profile_image_url;
    }
}
