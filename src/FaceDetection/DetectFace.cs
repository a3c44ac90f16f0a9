/*
 * Finds faces in a photo with an OpenCV Haar cascade and turns the chosen face into a fixed-size
 * portrait crop, and separately trims a scanned image to a rectangle found from its straight
 * edges. Detect converts the input to an Emgu image and then to grayscale, and runs the cascade.
 * It crops a 220x310 window around each face, keeps the leftmost face whose X is under 500, and
 * resizes it to 138x177. Expand runs Canny edges and a probabilistic Hough transform, sorts the
 * segments into left, right, top and bottom bounds, and crops to that box. If the box fails a size
 * check, it returns the whole frame instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace FaceDetection
{
    public static class DetectFace
    {
        /// <summary>
        /// The cascade is loaded from this relative file name on every Detect call, so the file
        /// must be found from the process's working directory.
        /// </summary>
        static string faceFileName = "haarcascade_frontalface_default.xml";
        /// <summary>
        /// Shared by all callers because it is static; Detect resets it to 0 and then stores the
        /// milliseconds spent on detection.
        /// </summary>
        static long detectionTime = 0;
        public static Image Detect(Image image)
        {
            try
            {
                detectionTime = 0;
                Stopwatch watch;
                Bitmap cropAndResize = null;
                // Only a face with X below 500 can be picked, and each pick lowers this bound to
                // that face's X. The face nearest the left edge therefore wins, and a frame whose
                // faces all start at X 500 or more returns null.
                int bestScore = 500;

                // The cast requires a Bitmap; any other Image type throws, and the catch below
                // turns that into a null result.
                using (Image<Bgr, Byte> imageFrame = new Image<Bgr, byte>((Bitmap)image))
                {
                    //disable OpenCL-capable devices
                    CvInvoke.UseOpenCL = false;

                    using (CascadeClassifier face = new CascadeClassifier(faceFileName))
                    {
                        watch = Stopwatch.StartNew();

                        #region Face Detection

                        // After this point the caller's image is disposed and must not be used
                        // again, even when no face is found or null is returned.
                        image.Dispose();

                        if (imageFrame != null)
                        {
                            using (Image<Gray, Byte> grayframe = imageFrame.Convert<Gray, Byte>())
                            {
                                // Scale step 1.3, at least 2 neighbouring hits and a 120x120
                                // minimum size; smaller faces are not reported.
                                System.Drawing.Rectangle[] faces = face.DetectMultiScale(grayframe, 1.3, 2, new System.Drawing.Size(120, 120));

                                if(faces.Length != 0)
                                {
                                    foreach (System.Drawing.Rectangle tempFace in faces)
                                    {
                                        // The 220-wide window is centred on the face horizontally,
                                        // and the 310-high window is centred on it vertically. For
                                        // example, a face at X 200, Y 100, size 160x160 gives x =
                                        // 200 - 30 = 170 and y = 100 - 75 = 25.
                                        int x = tempFace.X - (220 - tempFace.Width) / 2;
                                        int y = tempFace.Y - (230 + 80 - tempFace.Height) / 2;
                                        int width = 220;
                                        int height = 310;

                                        //Adapt to desired proportions by cropping
                                        imageFrame.ROI = new Rectangle(x, y, width, height);
                                        // With ROI set, Clone copies only the 220x310 crop region
                                        // rather than the full frame.
                                        Image<Bgr, byte> tempImg = imageFrame.Clone();

                                        // A smaller X is a better score, so the comparison picks
                                        // the leftmost qualifying face.
                                        if (tempFace.X < bestScore)
                                        {
                                            //  Best scored face
                                            //  Resize to desired format (138x177)
                                            tempImg = tempImg.Resize(138, 177, Emgu.CV.CvEnum.Inter.Linear);
                                            cropAndResize = tempImg.ToBitmap();
                                            bestScore = tempFace.X;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        watch.Stop();
                    }

                    // This is measured from just before the grayscale conversion to the end of
                    // detection, so the time to load the cascade is not included.
                    detectionTime = watch.ElapsedMilliseconds;

                    if (cropAndResize != null)
                    {
                        return cropAndResize;
                    }
                    else
                    {
                        // Null means either that no face was found or that no face qualified under
                        // the X bound.
                        return (Image)null;
                    }
                }
            }
            catch(Exception e)
            {
                // The exception is discarded, so a caller cannot tell a failure apart from "no
                // face".
                e.ToString();
                return (Image)null;
            }
            
            
        }

        /// <summary>
        /// Returns a cropped copy of the image, or the full frame when the detected box is
        /// implausible. Unlike Detect, this method does not dispose its input.
        /// </summary>
        public static Image Expand(Image image)
        {
            //disable OpenCL-capable devices
            CvInvoke.UseOpenCL = false;
            Image<Bgr, Byte> imageFrame = new Image<Bgr, byte>(new Bitmap(image));

            
            Image<Gray, byte> grayImage = imageFrame.Convert<Gray, byte>();
            UMat grayImageConv = new UMat();
            // The grayscale copy made here with CvtColor is what feeds Canny.
            CvInvoke.CvtColor(imageFrame, grayImageConv, Emgu.CV.CvEnum.ColorConversion.Bgr2Gray);
            UMat cannyImage = new UMat();

            double cannyThreshold = 200;
            double cannyThresholdLinking = 90;
            // Edges with a gradient above 200 start a contour, and weaker edges above 90 are
            // linked to them.
            CvInvoke.Canny(grayImageConv, cannyImage, cannyThreshold, cannyThresholdLinking);

            // Resolution is 1 pixel and 1 degree, with 100 votes needed. Segments must be at least
            // 80 pixels long, and gaps up to 10 pixels are bridged.
            LineSegment2D[] lines = CvInvoke.HoughLinesP(cannyImage, 1, Math.PI / 180, 100, 80, 10);
            Image<Bgr, byte> copyImage = imageFrame.CopyBlank();
            // These start at sentinel values (full width or height, or 0) so that the Min and Max
            // updates can detect whether any line matched.
            int leftMax=imageFrame.Width;
            int rightMax = 0;
            int topMax = imageFrame.Height;
            int bottomMax = 0;

            List<LineSegment2D> vertical_horizontal_lines = new List<LineSegment2D>();
            // Here 370 bounds vertical extents and 575 bounds horizontal extents, as used below.
            int width = 370;
            int height = 575;

            for (int i = 0; i < lines.Length; i++)
            {
                //Keep only vertical and horizontal lines
                double angle = Math.Abs(lines[(i + 1) % lines.Length].GetExteriorAngleDegree(lines[i]));
                if (angle > 80 || angle < 100)
                {
                    // A segment is kept if at least one endpoint lies more than 30 pixels inside
                    // every border.
                    if ((lines[i].P1.Y < imageFrame.Height - 30 && lines[i].P1.Y > 30 && lines[i].P1.X < imageFrame.Width - 30 && lines[i].P1.X > 30)
                        || (lines[i].P2.Y < imageFrame.Height - 30 && lines[i].P2.Y > 30 && lines[i].P2.X < imageFrame.Width - 30 && lines[i].P2.X > 30))
                    { 
                        vertical_horizontal_lines.Add(lines[i]);
                    }
                }
            }


            foreach (LineSegment2D line in vertical_horizontal_lines)
            {
                //Discard border lines
                if (Math.Abs(line.Direction.Y) > .8)
                {
                    // With a 1000-pixel-wide image, P1.X below 455 counts as a left edge and P1.X
                    // above 545 counts as a right edge. A line in neither range is ignored.
                    if (line.P1.X < imageFrame.Width - height + 30)
                    {
                        copyImage.Draw(line, new Bgr(Color.White), 2);
                        leftMax = Math.Min(line.P1.X, leftMax);
                        topMax = Math.Min(Math.Min(line.P1.Y, line.P2.Y), topMax);
                    }
                    if (line.P1.X > height - 30)
                    {
                        copyImage.Draw(line, new Bgr(Color.White), 2);
                        rightMax = Math.Max(line.P1.X, rightMax);
                        bottomMax = Math.Max(Math.Max(line.P1.Y, line.P2.Y), bottomMax);
                    }
                }
                
            }
            // When no left line was found, the left bound falls back to the image edge.
            if(leftMax == imageFrame.Width) {
                leftMax = 0;
            }
            // When no right line was found, the right bound becomes 575 pixels past the left
            // bound. It is clipped to the image width only when a left line was found.
            if (rightMax == 0)
            {
                if(leftMax == 0)
                {
                    rightMax = height;
                }
                else
                {
                    rightMax = leftMax + height;
                    if(rightMax > imageFrame.Width)
                    {
                        rightMax = imageFrame.Width;
                    }
                }
                
            }

            foreach (LineSegment2D line in vertical_horizontal_lines)
            {
                // Only near-horizontal segments lying entirely between the left and right bounds
                // can set the top or bottom.
                if (Math.Abs(line.Direction.X) > .8)
                {
                    int x = Math.Min(line.P1.X, line.P2.X);
                    int x2 = Math.Max(line.P1.X, line.P2.X);
                    if(x >= leftMax && x2 <= rightMax)
                    {
                        // A line can be a top candidate if it starts above the image height minus
                        // 340.
                        if (line.P1.Y < imageFrame.Height - width + 30) { 
                            copyImage.Draw(line, new Bgr(Color.White), 2);
                            topMax = Math.Min(line.P1.Y, topMax);
                        }
                        if (line.P1.Y > width - 30)
                        {
                            // A bottom line must lie at least 340 pixels below the current top.
                            if (line.P1.Y > topMax + width - 30)
                            {
                                copyImage.Draw(line, new Bgr(Color.White), 2);
                                bottomMax = Math.Max(line.P1.Y, bottomMax);
                            }
                                
                        }
                    }
                }
            }
            // With no top line, the top falls back to 0; with no bottom line, the bottom falls
            // back to the full image height.
            if (topMax == imageFrame.Height)
            {
                topMax = 0;
            }
            if (bottomMax == 0)
            {
                bottomMax = imageFrame.Height;
            }

           
            Rectangle observedRectangle = new Rectangle(leftMax, topMax, Math.Abs(rightMax - leftMax), Math.Abs(bottomMax - topMax));
            // For an 800x600 image, a 600x400 box passes the check. The box is replaced if it is
            // under half the image in either dimension, taller than 420 or wider than 625.
            if (observedRectangle.Size.Height < imageFrame.Height/2 || observedRectangle.Size.Width < imageFrame.Width/2 || observedRectangle.Size.Height > width + 50 || observedRectangle.Size.Width > height + 50)
            {
                //Drawing rectangle is just not good
                observedRectangle = new Rectangle(0,0, imageFrame.Width, imageFrame.Height);
            }
            imageFrame.ROI = observedRectangle;
            // copyImage is replaced by the cropped clone, so the lines drawn on it above are not
            // part of the result.
            copyImage = imageFrame.Clone();
           
            return copyImage.ToBitmap();
        }




    }

}
