/*
 * Hands printer data blocks from a producer to one consumer. The producer reports blocks through
 * OnDataBlockCreated and its progress through OnStateUpdated. The consumer takes blocks in order
 * with GetDataBlock, which waits on an event while the queue is empty, and reports each finished
 * block with EndDataBlock so pages can be counted. All queue changes happen under one lock. On
 * cancel or error, queued blocks past the next page end are dropped and the cancel block is
 * appended; if no page end is queued yet, trimming is tried again as each new block arrives.
 */
using System.Collections.Generic;
using System.Threading;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlocks : IBrPDLDataBlockCreateCallback
    {
        public BrPageCounter PageCounter { get; set; }

        /// <summary>
        /// Stays NoError unless the producer reports an error or a cancel.
        /// </summary>
        public BrPDLDataBlocksErrorState State { get; set; } = BrPDLDataBlocksErrorState.NoError;

        private readonly static Dictionary<BrPDLDataBlockCreateState, BrPDLDataBlocksErrorState> StateDict = new Dictionary<BrPDLDataBlockCreateState, BrPDLDataBlocksErrorState>()
        {
            {BrPDLDataBlockCreateState.Cancelled, BrPDLDataBlocksErrorState.Cancelled},
            {BrPDLDataBlockCreateState.Completed, BrPDLDataBlocksErrorState.NoError},
            {BrPDLDataBlockCreateState.ErrorByInvalidArgument, BrPDLDataBlocksErrorState.ErrorByInvalidArgument},
            {BrPDLDataBlockCreateState.ErrorByLowMemory, BrPDLDataBlocksErrorState.ErrorByLowMemory}
        };

        private object _lockObj = new object();
        private ManualResetEvent _event = new ManualResetEvent(false);

        private List<BrPDLDataBlock> _dataBlocks;
        private BrPDLDataBlockCancel _cancelBlock;
        private bool _isProcessEnd;
        private bool _isWaitingForLastBlockForPage;
        private bool _isGottenDataBlockLastForPage;

        private int _pageCount = 0;
        public BrPDLDataBlocks()
        {
            _dataBlocks = new List<BrPDLDataBlock>();
        }

        /// <summary>
        /// The cancel block is appended whenever output is cut short, so set it before any cancel
        /// or error can occur.
        /// </summary>
        public void InitializeForProcessCancel(BrPDLDataBlockCancel cBlock)
        {
            _cancelBlock = cBlock;
        }

        /// <summary>
        /// Blocks that arrive after the process has ended are dropped. The event is still set, so a
        /// waiting consumer wakes and sees the end.
        /// </summary>
        public void OnDataBlockCreated(BrPDLDataBlock block)
        {
            lock (_lockObj)
            {
                if (!_isProcessEnd)
                {
                    _dataBlocks.Add(block);
                    // An earlier trim found no page end in the queue; the new block may be one, so
                    // the trim is tried again.
                    if (_isWaitingForLastBlockForPage)
                    {
                        ClearBlocksAfterFirstPageEnd();
                    }
                }

                _event.Set();
            }
        }

        /// <summary>
        /// Completed only marks the end, so the consumer drains whatever is queued. The error and
        /// cancel states record the state and trim the queue.
        /// </summary>
        public void OnStateUpdated(BrPDLDataBlockCreateState state)
        {
            lock (_lockObj)
            {
                switch (state)
                {
                    case BrPDLDataBlockCreateState.Completed:
                        _isProcessEnd = true;
                        break;
                    case BrPDLDataBlockCreateState.ErrorByInvalidArgument:
                    case BrPDLDataBlockCreateState.ErrorByLowMemory:
                    case BrPDLDataBlockCreateState.Cancelled:
                        State = ConvertState(state);
                        ClearBlocksAfterFirstPageEnd();
                        // The producer makes no more blocks after this state, so the process ends
                        // here if no page end was queued.
                        if (!_isProcessEnd)
                        {
                            // No cancel block is set when the producer failed before registering one.
                            if (_cancelBlock != null)
                            {
                                _dataBlocks.Add(_cancelBlock);
                            }
                            _isProcessEnd = true;
                        }
                        break;
                }

                _event.Set();
            }
        }

        /// <summary>
        /// A forced cancel empties the queue and ends at once, with no cancel block. Otherwise
        /// output runs on to the next page end.
        /// </summary>
        public void Cancel(bool force = false)
        {
            if (force)
            {
                lock (_lockObj)
                {
                    _dataBlocks.Clear();
                    _isProcessEnd = true;
                    _event.Set();
                }
            }
            else
            {
                ClearBlocksAfterFirstPageEnd();
            }
        }

        /// <summary>
        /// Finds where to cut. If the last block given out ended a page, everything queued goes;
        /// otherwise the cut falls just after the first queued page end. Example: with five queued
        /// blocks and the page end at index 1, index is 2, so three blocks are removed and the
        /// cancel block follows the two that are kept. With no page end anywhere, it only sets the
        /// waiting flag and returns.
        /// </summary>
        private void ClearBlocksAfterFirstPageEnd()
        {
            lock (_lockObj)
            {
                int? index = null;

                if (_isGottenDataBlockLastForPage)
                {
                    index = 0;
                }
                else
                {
                    for (int i = 0; i < _dataBlocks.Count; i++)
                    {
                        if (_dataBlocks[i].IsLastBlockForPage())
                        {
                            index = i + 1;
                            break;
                        }
                    }
                }

                if (!index.HasValue)
                {
                    _isWaitingForLastBlockForPage = true;
                    return;
                }

                // j only counts removals; each RemoveAt at the same index drops the next block
                // past the cut.
                for (int i = _dataBlocks.Count, j = index.Value; j < i; j++)
                {
                    _dataBlocks.RemoveAt(index.Value);
                }
                _dataBlocks.Add(_cancelBlock);
                _isProcessEnd = true;
            }
        }

        public BrPDLDataBlock GetDataBlock()
        {
            // The event is reset after each wake, so the loop sleeps again if the queue is still
            // empty and the process has not ended.
            while (_dataBlocks.Count < 1 && !_isProcessEnd)
            {
                _event.WaitOne();
                lock (_lockObj)
                {
                    _event.Reset();
                }
            }
            lock (_lockObj)
            {
                BrPDLDataBlock block = null;
                // Returns null only when the process has ended with nothing queued, which tells
                // the consumer the data is finished.
                if (_dataBlocks.Count > 0)
                {
                    block = _dataBlocks[0];
                    _dataBlocks.RemoveAt(0);

                    // Remembered so that a later trim knows whether the consumer is at a page
                    // boundary.
                    _isGottenDataBlockLastForPage = block.IsLastBlockForPage();
                }
                return block;
            }
        }

        /// <summary>
        /// Page indices start at 0 and are counted when the consumer finishes a block, not when it
        /// takes one.
        /// </summary>
        public void EndDataBlock(BrPDLDataBlock block)
        {
            if (block.IsLastBlockForPage())
            {
                PageCounter?.NotifyPageCounted(this, _pageCount++);
            }
        }

        /// <summary>
        /// Completed maps too, to NoError; a state missing from the table gives Undefined.
        /// </summary>
        private static BrPDLDataBlocksErrorState ConvertState(BrPDLDataBlockCreateState blockState)
        {
            if (!StateDict.ContainsKey(blockState))
            {
                return BrPDLDataBlocksErrorState.Undefined;
            }
            return StateDict[blockState];
        }
    }
}
